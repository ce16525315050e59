using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// End-of-territory-war panel, queued from the war-finished feed item: the clan's place and reward
/// (TerritoryWarWinnerElement). OK closes it.
/// </summary>
public class TerritoryWarFinishedPanel : GameUiPanel
{
	public System.Action onClose;

	public TerritoryWarWinnerElement WinnerElement;

	public static TerritoryWarFinishedPanel AddToRootUI(TerritoryWarFinishedNotificationTO to)
	{
		GameObject panel = RootUI.QueuePanelOnRoot("UI/TerritoryWarFinished", null).gameObject;
		TerritoryWarFinishedPanel warPanel = panel.GetComponent<TerritoryWarFinishedPanel>();
		if (warPanel.WinnerElement != null)
		{
			warPanel.WinnerElement.TerritoryWarFinishedTo = to;
		}
		return warPanel;
	}

	public void OnOKClicked()
	{
		Close();
	}

	public void CloseFromBackground(CloseResult close)
	{
		// Marks the background close request as handled while this panel stays open.
		close.done = true;
	}

	void Close()
	{
		if (onClose != null)
		{
			onClose();
		}

		Destroy(this.gameObject);
	}
}
