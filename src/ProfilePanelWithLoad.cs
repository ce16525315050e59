/*
 * Shows a profile popup for a player known only by clide, loading the data from the server first.
 * Show checks the feature flag, adds the panel prefab and sets the clide. Start then runs
 * LoadProfile, which shows the spinner and sends a GetProfileCommand. On success it swaps the
 * spinner for the data and builds a UserProfile to fill the widgets. On error it logs, shows a
 * dialog and closes. SetClide has to come before Start, and Show calls it in the same frame the
 * panel is created.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using com.torvinex.panda.proto;

public class ProfilePanelWithLoad : MonoBehaviour
{
    /// <summary>
    /// Read when the request is built and in every log message, so it must be set before Start.
    /// </summary>
    private string clide;

    /// <summary>
    /// Invoked by close before the object is destroyed, including after a failed load.
    /// </summary>
    public System.Action onClosed;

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

    public GameObject loadedData;
    public GameObject loadingSpinner;
    
    // Use this for initialization
    void Start ()
    {
        // The request is sent once, on the first frame.
        LoadProfile();
    }
    
    public void SetClide(string clide)
    {
        this.clide = clide;
    }
    
    private void LoadProfile()
    {
        if (PlayerName != null)
        {
            // Cleared so that text from the prefab is not visible while the request is pending.
            PlayerName.text = string.Empty;
        }
        
        // While loading, only the spinner is visible. The data container stays hidden until the
        // request succeeds.
        UIUtils.SetActiveIfExists(loadingSpinner, true);
        UIUtils.SetActiveIfExists(loadedData, false);
        
        GetProfileCommand command = new GetProfileCommand(clide);
        Logger.InfoCh("comms", "Requested profile for clide " + clide);
        
        command.onSuccess = delegate(BaseResp response)
        {
            Logger.InfoCh("Login", "Loaded profile clide=" + clide);

            UIUtils.SetActiveIfExists(loadingSpinner, false);
            UIUtils.SetActiveIfExists(loadedData, true);
            
            // Widgets are filled from the playerState in the response.
            PopulateProfile(response.respGetProfile.playerState);
        };
        
        // On failure, ProfileLoadFailed handles cleanup and closing.
        command.onError = ProfileLoadFailed;
        command.execute();
    }
    
    private void PopulateProfile(PlayerStateTO profileTO)
    {
        UserProfile prof = new UserProfile();
        prof.PopulateFromTransferObject(profileTO, true);
        
        if (Castle != null)
        {
            
            // Find if a castle already exists for this user
            BuildingTemplate foundTemplate = null;
            // Scans the player's buildings for the first template of type castle. A non-matching
            // template is reset to null, so it is not kept once the loop ends.
            foreach (BuildingTO bto in profileTO.world.buildings)
            {
                foundTemplate = GameManager.instance.gameConfig.FindEntityTemplateForId(bto.refID) as BuildingTemplate;
                if (foundTemplate.type == "castle")
                {
                    break;
                }
                
                foundTemplate = null;                
            }
            
            // Falls back to level 1 when the player has no castle.
            int level = 1;
            if (foundTemplate != null)
            {
                level = foundTemplate.level;
            }
            
            // The portrait uses the castle template at the found level. For example, a level 5
            // castle in the world shows the level 5 castle template.
            BuildingTemplate template = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("castle", level);
            Castle.SetTemplate(template);
        }
        
        if (PlayerName != null)
        {
            // The name is shown as loaded, with no unnamed fallback.
            PlayerName.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours(prof);
        }
        
        if (MemberTime != null)
        {
            TimeSpan timeSinceCreation = ServerTime.GetInstance().GetCurrentTime() - prof.GetCreationTime();
            
            // Under one whole day shows the today text. For example, 23 hours casts to 0.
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
            // lastLoginTime is a Unix timestamp, converted before the subtraction.
            TimeSpan timeSinceLastLogin = ServerTime.GetInstance().GetCurrentTime() - DateUtils.UnixTimeStampToDateTime(prof.lastLoginTime);
            
            // By removing hours and minutes, we ensure that only days are calculated in client language conversation
            timeSinceLastLogin = new TimeSpan((int)timeSinceLastLogin.TotalDays, 0, 0, 0);
            
            // After truncation, only two days or more pass. For example, 1 day 20 hours becomes 1
            // day, which shows the today text.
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
            // Hidden unless a next level exists and XP is still missing toward it.
            XpLabel.gameObject.SetActive(false);
            UserXPLevel xpLevel = prof.Level;
            if (xpLevel != null)
            {
                com.torvinex.panda.proto.XPLevel nextLevel = xpLevel.GetNextXPLevel();
                if (nextLevel != null)
                {
                    // For example, 1200 required minus 950 earned gives 250.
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
        
        // The clan is kept only locally. This panel has no click handler for it.
        Clan clan = prof.GetClan();
        // Without a clan, the flag, name and membership widgets are hidden.
        if(clan == null)
        {
            UIUtils.SetActiveIfExists(ClanFlag, false);
            UIUtils.SetActiveIfExists(ClanName, false);
            UIUtils.SetActiveIfExists(ClanMembership, false);
        }
        else
        {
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
    
    private void Close()
    {
        close();
    }

    private void close()
    {
        // The callback runs before destruction, while this component is still valid.
        if (onClosed != null)
            onClosed();

        // False once destroyed, so a repeated close does not destroy twice.
        if (this) 
        {
            Destroy (gameObject);
        }
    }
    
    public static void Show(string clide)
    {
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ProfilePanel))
        {
            return;
        }
        
        // Uses the prefab built for the loading variant, not the plain profile panel.
        GameObject newPanel = RootUI.AddPanelToTopOfRoot("UI/ProfilePanelLoaded", null).gameObject;
        ProfilePanelWithLoad popUp = newPanel.GetComponent<ProfilePanelWithLoad>();
        
        popUp.SetClide(clide);
    }
    
    private void ProfileLoadFailed(BaseResp response)
    {
        // The log records the response status, the clide and the server's error message.
        Logger.Error(response.status, "Failed to load profile clide=" + clide + " message=" + response.errorMessage);
        // Only the spinner is turned off here. The data container stays hidden because the panel
        // is closing.
        UIUtils.SetActiveIfExists(loadingSpinner, false);
        
        BasicDialog.Show(Lang.GetString("PROFILE_PANEL_LOAD_ERROR"));
        
        Close();
    }
}
