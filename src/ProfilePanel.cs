/*
 * Shows a popup for a player profile that is already loaded. Show checks the feature flag, adds
 * the panel prefab on top of the UI root and calls Populate. Populate fills each widget from the
 * profile and skips any that is not assigned. Time since account creation, last login and clan
 * join is cut to whole days before it is formatted. The clan found while populating is kept so
 * that ClanClicked can open its details later.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class ProfilePanel : MonoBehaviour
{
	public ItemPortraitSymbol Castle;
	public UILabel PlayerName;
	public UILabel MemberTime;
    public UILabel LastPlayed;
    public UILabel HonourLabel;
    public UILabel XpLabel;
    public PlayerLevelSymbol PlayerLevel;
	public ClanFlagSymbol ClanFlag;
	public UILabel ClanName;
	public UILabel ClanMembership;

	/// <summary>
	/// Set by Populate and read by ClanClicked. It stays null when the player has no clan.
	/// </summary>
	private Clan clan;

	void Start ()
	{
	}

	private void Populate(UserProfile prof)
	{
		// A null profile closes the panel at once instead of showing empty fields.
		if(prof == null)
		{
			Close();
			return;
		}
		
        if (Castle != null)
        {
			// The castle portrait uses the template for the castle at the player's command centre
			// level.
			int commandCenterLevel = prof.GetCommandCenterLevel ();
			BuildingTemplate template = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("castle", commandCenterLevel);
            Castle.SetTemplate(template);
        }
        
		if(PlayerName != null)
		{
			// When the macro test for nameNotSet passes, the localized unnamed text is shown
			// instead of the name.
			if(!MacroCondition.Shared.TestMultiLineMacro(prof, "nameNotSet")){
				PlayerName.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours(prof);
			} else {
				PlayerName.text = Lang.GetString("UnnamedVillage");
			}
		}

        if (MemberTime != null)
        {
            TimeSpan timeSinceCreation = ServerTime.GetInstance().GetCurrentTime() - prof.GetCreationTime();

            // Anything under one whole day shows the today text. For example, 23 hours casts to 0.
            if ((int)timeSinceCreation.TotalDays < 1)
            {
                MemberTime.text = Lang.GetString("PlayerSinceToday");
            }
            else
            {
                // By removing hours and minutes, we ensure that only days are calculated in client language conversation
                timeSinceCreation = new TimeSpan((int)timeSinceCreation.TotalDays, 0, 0, 0);
                MemberTime.text = Lang.GetString("PlayerSince", new Dictionary<string, string> { { "time", DateUtils.CreateFriendlyTimeSpanString(timeSinceCreation, false) } });
            }
        }

        if (LastPlayed != null)
        {
			// lastLoginTime is a Unix timestamp, so it is converted to a DateTime before the
			// subtraction.
			TimeSpan timeSinceLastLogin = ServerTime.GetInstance().GetCurrentTime() - DateUtils.UnixTimeStampToDateTime(prof.lastLoginTime);

            // By removing hours and minutes, we ensure that only days are calculated in client language conversation
            timeSinceLastLogin = new TimeSpan((int)timeSinceLastLogin.TotalDays, 0, 0, 0);

            // The span is already whole days, so only two days or more pass this test. For
            // example, 1 day 20 hours becomes 1 day and shows the today text.
            if (timeSinceLastLogin.TotalDays > 1)
            {
                LastPlayed.text = Lang.GetString("LastPlayed", new Dictionary<string, string> { { "time",  DateUtils.CreateFriendlyTimeSpanString(timeSinceLastLogin, false) } });
            }
            else
            {
                LastPlayed.text = Lang.GetString("LastPlayedToday");
            }
        }

        if (HonourLabel != null)
        {
            HonourLabel.text = "" + prof.honour;
        }

        if (XpLabel != null)
        {
            // Hidden by default. It is shown only when a next level exists and some XP is still
            // missing.
            XpLabel.gameObject.SetActive(false);
            UserXPLevel xpLevel = prof.Level;
            if (xpLevel != null)
            {
                com.torvinex.panda.proto.XPLevel nextLevel = xpLevel.GetNextXPLevel();
                if (nextLevel != null)
                {
                    // For example, 1200 XP required with 950 XP earned gives 250.
                    int xpMissing = nextLevel.xpRequired - xpLevel.XP;

                    if (xpMissing > 0)
                    {
                        XpLabel.gameObject.SetActive(true);
                        XpLabel.text = Lang.GetString("NextLevelIn", new Dictionary<string, string> { { "xp", "" + xpMissing } });
                    }
                }
            }
        }

        if (PlayerLevel != null)
        {
            PlayerLevel.SetXpLevel(prof.Level.Level);
        }

		clan = prof.GetClan();
		// Without a clan, all three clan widgets are hidden.
		if(clan == null)
		{
            UIUtils.SetActiveIfExists(ClanFlag, false);
            UIUtils.SetActiveIfExists(ClanName, false);
            UIUtils.SetActiveIfExists(ClanMembership, false);
        }
        else
		{
            // Unity's implicit bool is false for an unassigned or destroyed component.
            if (ClanFlag)
            {
                ClanFlag.SetClan(clan);
            }

            if (ClanName)
            {
                ClanName.text = clan.GetName();
            }

            if (ClanMembership)
            {
                // Follows the same whole-day rule as the membership time above.
                TimeSpan timeSinceJoinedClan = ServerTime.GetInstance().GetCurrentTime() - prof.GetClanJoinTime();

                if ((int)timeSinceJoinedClan.TotalDays < 1)
                {
                    ClanMembership.text = Lang.GetString("MemberSinceToday");
                }
                else
                {
                    // By removing hours and minutes, we ensure that only days are calculated in client language conversation
                    timeSinceJoinedClan = new TimeSpan((int)timeSinceJoinedClan.TotalDays, 0, 0, 0);

                    ClanMembership.text = Lang.GetString("MemberSince", new Dictionary<string, string> { { "time", DateUtils.CreateFriendlyTimeSpanString(timeSinceJoinedClan, false) } });
                }
            }
		}
    }

	public void ClanClicked()
	{
		// Does nothing until Populate has found a clan.
		if(clan != null)
		{
			ClanDetails.AddToRootUIWithClan(clan, ClanJoinType.Profile);
		}
	}

	public void Close()
	{
		// False once the component is destroyed, so a second Close does not destroy again.
		if (this) 
		{
			Destroy (gameObject);
		}
	}

    public static void Show(UserProfile profile)
    {
        // With the profile panel feature off, nothing is created.
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ProfilePanel))
        {
            return;
        }

        GameUiPanel newPanel = RootUI.AddPanelToTopOfRoot("UI/ProfilePanel", null);
        ProfilePanel popUp = newPanel.GetComponent<ProfilePanel>();

        popUp.Populate(profile);
    }
}
