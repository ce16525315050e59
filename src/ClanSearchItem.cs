/*
 * Shows one clan in search results: its name, honour points, member count against the configured
 * maximum and localised type. A click hands the stored clan to onClickClan.
 */
using UnityEngine;

public class ClanSearchItem : MonoBehaviour 
{
    public delegate void OnClickClanType(Clan clan);

    public OnClickClanType onClickClan;
    private Clan clan;
	public string clanname;
	public UILabel nameLabel;
    public UILabel typeLabel;
    public UILabel memberLabel;
    public UILabel trophiesLabel;
	public UILabel buttonLabel;
	public ClanFlagSymbol ClanFlag;
	
	void Start () 
	{
	}
	
	void Update () 
	{
	}

    public void SetClan(Clan clan)
    {
        this.clan = clan;
        // clanname keeps a plain copy of the name alongside the label.
        clanname = clan.GetName();
		nameLabel.text = clan.GetName();
		// trophies
        trophiesLabel.text = clan.GetClanHonourPoints().ToString() + " " + GameConfig.GetHonorText();
		// Member number
        memberLabel.text = clan.GetMembers().Count + "/" +  GameManager.instance.gameConfig.globalSettings.maxMembersPerClan;
		// button label
		buttonLabel.text = Lang.GetString("AllianceSearchButton");
		// set the type
        typeLabel.text = clan.GetClanTypeLocalised();

		// The flag is optional; Unity's object check skips it when it is unassigned.
		if (ClanFlag)
		{
			ClanFlag.SetClan(clan);
		}
    }

    public void OnClickClan()
    {
        // With no subscriber, a click does nothing.
        if (onClickClan != null)
        {
            onClickClan(clan);
        }
    }
}
