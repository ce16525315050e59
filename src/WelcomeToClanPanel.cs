/*
 * Shows a panel with a clan's name and flag. Start uses the profile's clan, or when the profile
 * has none, builds a local Clan from a transfer object with a fixed name, 100 trophies, no members
 * and a randomized flag, so both widgets always have data. AddToRootUI queues the prefab on the
 * root UI and returns its component, and ShouldShow reports true only while the profile has a
 * clan.
 */
using UnityEngine;

public class WelcomeToClanPanel : GameUiPanel
{
	public UILabel clanName;
    public System.Action onClosed;
	public ClanFlagSymbol flag;

	void Start ()
	{
		Clan clan = GameManager.instance.profile.GetClan();
		if(clan == null)
		{
			com.torvinex.panda.proto.ClanTO clanTO = new com.torvinex.panda.proto.ClanTO();
			clanTO.name = "The heros of alabama";
			clanTO.trophies = 100;
			// The id is set to the name, so this locally built clan has a non-empty id.
			clanTO.id = clanTO.name;
			com.torvinex.panda.proto.ClanSettingsTO clanSettings = new com.torvinex.panda.proto.ClanSettingsTO();
			clanTO.clanSettings = clanSettings;
			FlagSettings flagSettings = new FlagSettings();
            ClanFlagTextureGenerator.RandomizeClanFlag(flagSettings);
			com.torvinex.panda.proto.ClanFlagSettingTO flagTO = flagSettings.CreateTO();
			clanSettings.flagSetting = flagTO;
			clan = new Clan();
			clan.InitFromTO(clanTO, new System.Collections.Generic.List<com.torvinex.panda.proto.ClanMemberTO>(), null, null);
		}

		this.clanName.text = clan.GetName();
		this.flag.SetClan(clan);
	}

	public static WelcomeToClanPanel AddToRootUI()
	{
		GameObject go = RootUI.QueuePanelOnRoot("UI/WelcomeToClanPanel", null).gameObject;
		return go.GetComponent<WelcomeToClanPanel>();
	}

    public void CloseFromBackground(CloseResult close)
    {
        // tell root ui we've handled it
        close.done = true;
    }

    private void Close()
    {
		// The onClosed callback runs before the panel's GameObject is destroyed.
		if (this.onClosed != null) 
		{
			this.onClosed();
		}
        Destroy(this.gameObject);
    }

	private void OnVisitClan()
	{
		Destroy (this.gameObject);
	}

	public override bool ShouldShow()
	{
		return GameManager.instance.profile.GetClan() != null;
	}
}
