using UnityEngine;

/// <summary>
/// Pop-up with a perk's name and description, opened from a perk row; at most one exists, held in
/// instance.
/// </summary>
public class PerkContextInfo : GameUiPanel
{
	private static PerkContextInfo instance;

	public UILabel nameLabel;
	public UILabel descLabel;

	public void Start()
	{
		// Any other panel being shown closes this pop-up.
		RootUI.OnPanelShown += OnPanelShown;
	}

	private void OnPanelShown(GameUiPanel panel)
	{
		if (this)
		{
			Close();
		}
	}

	private void Close()
	{
		Destroy(gameObject);
		instance = null;
	}

	public static void RemoveInstance()
	{
		if (instance != null)
		{
			instance.Close();
		}
	}

	/// <summary>
	/// Replaces any open pop-up. z is zeroed so it sits on the UI plane.
	/// </summary>
	public static PerkContextInfo AddToRootUI(Vector3 screenPosition, IClanLevelBenefitDesc perk)
	{
		RemoveInstance();

		GameObject def = RootUI.AddGameObjectToRoot("UI/sidebar/perks/PerkContextInfo").gameObject;
		screenPosition.z = 0;
		def.transform.position = screenPosition;

		instance = def.GetComponent<PerkContextInfo>();
		UIUtils.SetLabel(instance.nameLabel, perk.GetLocalisedName());
		UIUtils.SetLabel(instance.descLabel, perk.GetLocalisedDesc());
		return instance;
	}
}
