/*
 * Read-only view of a clan's settings. Show stores the clan before Start, and Populate fills the
 * labels and flag. Without a clan, the panel closes itself. Leaving asks for confirmation first.
 */
using UnityEngine;

public class ViewClanSettingsPanel : GameUiPanel
{
	public UILabel nameLabel;
	public UILabel motdLabel;
	public UILabel descLabel;
	public UILabel typeLabel;
	public UILabel websiteLabel;
	public ClanFlagSymbol flagSymbol;
	public GameObject leaveButton;
	
	private Clan clan;
	
	public static ViewClanSettingsPanel Show(Clan clan)
	{
		string panelResource = "UI/clan/ViewClanSettings";
		GameObject go = RootUI.AddPanelToTopOfRoot(panelResource).gameObject;
		ViewClanSettingsPanel page = go.GetComponent<ViewClanSettingsPanel>();
		
		if (clan != null)
		{
			page.SetClan(clan);
		}
		
		return page;
	}
	
	void SetClan(Clan newClan)
	{
		this.clan = newClan;
	}
	
	public void Start()
	{
		Populate();
    }
	
	void Populate()
	{
		if (clan != null)
		{
			this.nameLabel.text = clan.GetName();
			this.motdLabel.text = clan.ClanSettings.clanMotD;
			this.descLabel.text = clan.ClanSettings.clanDescription;
			this.typeLabel.text = clan.GetClanTypeLocalised();
			this.websiteLabel.text = clan.ClanSettings.clanWebsite;
			flagSymbol.SetClan(clan);
		}
		else
		{
			// Opened without a clan, the panel has nothing to show and removes itself.
			Close();
		}
	}
	
	public void LeaveClicked()
	{
		BasicDialog.Show(Lang.GetString("ClanLeaveConfirm"), Lang.GetString("Confirm"), Lang.GetString("Cancel"), delegate(bool ok){
			if (ok)
			{
				// Leaves the player's current clan, not necessarily the one shown here.
				ClanHandler.GetInstance().LeaveClan(GameManager.instance.profile.GetClan().GetId());
				Close();
			}
		},true);
	}
	
	public void Close()
	{
		GameObject.Destroy(this.gameObject);
	}
}
