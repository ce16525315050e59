using System;
using UnityEngine;

/// <summary>
/// Data protection notice a player accepts once on this device before entering the game. Once
/// accepted, AddToRootUI goes straight on.
/// </summary>
public class NewUserGDPR : GameUiPanel
{
	private const string AcceptedPref = "pref.gdprAccepted";

	private Action onAccepted;

	/// <summary>
	/// Runs onAccepted at once when the notice was accepted before; otherwise shows it, and runs
	/// onAccepted when the player accepts.
	/// </summary>
	public static void AddToRootUI(Action onAccepted)
	{
		if (PlayerPrefs.GetInt(AcceptedPref, 0) == 1)
		{
			onAccepted();
			return;
		}

		NewUserGDPR panel = RootUI.AddPanelToTopOfRoot("UI/NewUserGDPR") as NewUserGDPR;
		panel.onAccepted = onAccepted;
	}

	public void OnAcceptClicked()
	{
		PlayerPrefs.SetInt(AcceptedPref, 1);
		PlayerPrefs.Save();
		Destroy(gameObject);
		if (onAccepted != null)
		{
			onAccepted();
		}
	}

	/// <summary>
	/// The notice can't be dismissed without accepting.
	/// </summary>
	public void CloseFromBackground(CloseResult close)
	{
		close.done = true;
	}
}
