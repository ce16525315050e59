/*
 * Edits a clan's text settings and join type for the settings screen. SetClan decides the viewer's
 * role: creating a clan counts as leader, the player's own clan uses the profile role, and any
 * other clan is treated as a plain member. SetClan then fills the inputs and disables the fields
 * that role may not change. SetClan must run before Start, which applies config length limits and
 * syncs the checkboxes from workingSettings. Update cleans native keyboard text as it is typed.
 * SaveState copies the inputs back into the working settings and clan.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanSettingsGeneral : MonoBehaviour {

    private Clan clan;
    private AllianceSettings workingSettings;
    public UIInput ClanNameInput;
    public UIInput ClanDescInput;
    public UIInput ClanMotDInput;
    public UIInput ClanWebsiteInput;
    public UILabel ClanTypeLabel;
    public UICheckbox ClanOpenCheckbox;
    public UICheckbox ClanCloseCheckbox;
    public UICheckbox ClanFullyClosedCheckbox;

    private ClanRoleTO myRole;
    private bool isMyClan;
    private bool isClanCreation;
    private string prevChatInput = string.Empty;

    void Awake() {
    }
	
    public void SetClan(Clan clan, AllianceSettings workingSettings, bool isClanCreation) {
        this.clan = clan;
        this.workingSettings = workingSettings;
        this.isClanCreation = isClanCreation;
        if (isClanCreation) {
            isMyClan = true;
            myRole = ClanRoleTO.LEADER;
        } else if (GameManager.instance.profile.GetClan() == clan) {
            isMyClan = true;
            myRole = GameManager.instance.profile.GetClanRole();
        } else {
            isMyClan = false;
            myRole = ClanRoleTO.MEMBER;
        }

        string name = clan.GetName();
        ClanNameInput.text = name;
        ClanDescInput.text = workingSettings.clanDescription;
        ClanMotDInput.text = workingSettings.clanMotD;
        ClanWebsiteInput.text = workingSettings.clanWebsite;

        // Description and website are leader-only. The message of the day is also open to
        // officers, and the name can only be set during creation.
        if (myRole != ClanRoleTO.LEADER) {
            ClanDescInput.enabled = false;
            ClanWebsiteInput.enabled = false;
        }

        if (myRole != ClanRoleTO.OFFICER && myRole != ClanRoleTO.LEADER) {
            ClanMotDInput.enabled = false;
        }

        // Outsiders see the message of the day and website masked.
        if (!isMyClan) {
            ClanMotDInput.text = "***";
            ClanWebsiteInput.text = "***";
        }

        if (!isClanCreation) {
            ClanNameInput.enabled = false;
        }

    }

    void Start() {
        if (ClanNameInput != null) {
            ClanNameInput.maxChars = GameManager.instance.gameConfig.globalSettings.maxLengthOfClanName;
        }

        if (ClanDescInput != null) {
            ClanDescInput.maxChars = GameManager.instance.gameConfig.globalSettings.maxLengthOfClanDescription;
        }

        if (ClanMotDInput != null) {
            ClanMotDInput.maxChars = GameManager.instance.gameConfig.globalSettings.maxLengthOfClanMOTD;
        }

        if (ClanWebsiteInput != null) {
            ClanWebsiteInput.maxChars = GameManager.instance.gameConfig.globalSettings.maxLengthOfClanURL;
        }

        RefreshTicks();

        if (myRole != ClanRoleTO.LEADER)
        {
            ClanOpenCheckbox.enabled = false;
            ClanCloseCheckbox.enabled = false;
            ClanFullyClosedCheckbox.enabled = false;
        }
    }

    public string GetEditError() {
        // Null means editing is allowed. That covers clan creation and any role other than MEMBER.
        return isClanCreation || myRole != ClanRoleTO.MEMBER ? null : Lang.GetString("CSLeaderElderRequired");
    }

    void Update() {
        UIInput selected = null;
        // Only the first selected input in this order is processed. prevChatInput is shared across
        // all four inputs.
        if (ClanMotDInput.selected) {
            selected = ClanMotDInput;
        } else if (ClanNameInput.selected) {
            selected = ClanNameInput;
        } else if (ClanDescInput.selected) {
            selected = ClanDescInput;
        } else if (ClanWebsiteInput.selected) {
            selected = ClanWebsiteInput;
        }
        // From GameUiPanel Update
        if(selected != null && selected.mKeyboard != null && selected.mKeyboard.active){
            var newInput = selected.mKeyboard.text;
            // The raw keyboard text is compared with the last cleaned value. Once cleaned text is
            // written back, the next frame matches and is skipped. For example, with maxChars 15,
            // a 20-character name is cleaned, cut to 15 characters and pushed to the keyboard.
            if(newInput != null && newInput != prevChatInput) {
                if(selected == ClanNameInput) {
                    prevChatInput = CharUtil.CleanUpForName(newInput);
                    if(prevChatInput.Length > ClanNameInput.maxChars) {
                        prevChatInput = prevChatInput.Substring(0, ClanNameInput.maxChars);
                    }
                } else {
                    prevChatInput = CharUtil.RemoveUtf16(newInput);
                }
                if(newInput != prevChatInput) {
                    selected.mKeyboard.text = prevChatInput;
                }
            }
        }
    }

    public void SaveState() {
        // The name is copied only during creation, since the name input is otherwise disabled.
        if (isClanCreation && ClanNameInput.text != null) {
            clan.clanName = ClanNameInput.text;
        }
        workingSettings.clanDescription = ClanDescInput.text;
        workingSettings.clanMotD = ClanMotDInput.text;
        workingSettings.clanWebsite = ClanWebsiteInput.text;
    }

    public void ClanClosedClicked(bool ticked) {
        // Only a leader ticking a box changes the type. RefreshTicks then re-syncs all three boxes
        // from the stored type, so an untick or a non-leader click is reverted and the boxes act
        // as one choice.
        if(myRole == ClanRoleTO.LEADER && ticked) {
            workingSettings.clanType = ClanTypeTO.CLOSED;
        }
        RefreshTicks();
    }

    public void ClanFullClosedClicked(bool ticked) {
        Debug.Log("Full close click: " + ticked + " settings: " + workingSettings.clanType);
        if (myRole == ClanRoleTO.LEADER && ticked) {
            workingSettings.clanType = ClanTypeTO.FULLY_CLOSED;
        }
        Debug.Log("Now " + workingSettings.clanType);
        RefreshTicks();
    }

    public void ClanOpenedClicked(bool ticked) {
        if (myRole == ClanRoleTO.LEADER && ticked) {
            workingSettings.clanType = ClanTypeTO.OPEN;
        }
        RefreshTicks();
    }

    private void RefreshTicks() {
        ClanOpenCheckbox.isChecked = workingSettings.clanType == ClanTypeTO.OPEN;
        ClanCloseCheckbox.isChecked = workingSettings.clanType == ClanTypeTO.CLOSED;
        ClanFullyClosedCheckbox.isChecked = workingSettings.clanType == ClanTypeTO.FULLY_CLOSED;
    }
}
