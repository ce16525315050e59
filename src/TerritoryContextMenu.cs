/*
 * Shows the detail panel for one selected territory node and keeps it in step with that node. Show
 * moves the OnChanged subscription from the previous node to the new one, then calls Redraw.
 * Redraw fills in the title, the points still needed and the conquest points, and activates at
 * most one of the owned, contested or uncontested sub-panels. It also sets the battle button's
 * caption and enabled state, then refreshes the tactics button. A tactics click gathers up to two
 * war weapons for the player's clan before opening the tactics panel. Passing null hides the menu
 * and fires OnClose.
 */
using UnityEngine;
using System;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class TerritoryContextMenu : MonoBehaviour
{
    public SimpleButtonSymbol TacticsButton;

    public UILabel TitleLbl;

    public GameObject WPNeededContainer;
    public UILabel WPNeededLbl;
    public UILabel ConquestPointsAvailable;

    public TerritoryContextContested ContestedState;
    public TerritoryContextUncontested UncontestedState;
    public TerritoryContextOwned OwnedState;
    public SimpleButtonSymbol BattleButton;

    /// <summary>
    /// Invoked by Show whenever it is given a null node UI, which includes every call to Close; the
    /// map UI points it at its own handler to bring the bottom bar back.
    /// </summary>
    public Action OnClose;

    private TerritoryNodeUI NodeUI;
    /// <summary>
    /// Cached separately from NodeUI so the OnChanged handler can still be removed from the old
    /// node after NodeUI has been replaced.
    /// </summary>
    private TerritoryNode Node;

    public void Show(TerritoryNodeUI nodeUI)
    {
        // Unsubscribe from the previous node first, so a menu moved between nodes never redraws
        // for an old one or holds more than one subscription.
        RemoveListener();

        NodeUI = nodeUI;
        // The bool conversion is Unity's object check, so a destroyed node UI is treated the same
        // as null here.
        if((bool)NodeUI)
        {
            this.Node = NodeUI.Node;
            this.Node.OnChanged += OnNodeChanged;
        } else
        {
            // Show nothing
            this.Node = null;
            if (this.OnClose != null)
            {
                this.OnClose();
            }
        }

        // Redraw also runs for null, where it deactivates the menu's game object and skips all the
        // filling in.
        Redraw();
    }

    private void Redraw()
    {
        this.gameObject.SetActive(NodeUI != null);

        if ((bool)NodeUI)
        {
            // Basic information
            TerritoryNodeTemplate node = this.Node.Template;
            // clan is null when the player has no clan; the needed-points label then counts from
            // zero, and the battle button shows the unreachable message.
            Clan clan = GameManager.instance.profile.GetClan();

            if ((bool)TitleLbl)
            {
                TitleLbl.text = Lang.GetString(node.name);
            }

            if ((bool)WPNeededLbl)
            {
                int clanPoints = 0;
                if (clan != null)
                {
                    clanPoints = this.Node.GetPointsForClan(clan);
                }
                // Example: 500 required while the clan holds 320 gives 180; holding 600 gives
                // -100, which is clamped to 0 just below.
                int needed = this.Node.GetPointsRequired() - clanPoints;
                // This just means that we are above the points we need
                if (needed < 0) { needed = 0; }
                WPNeededLbl.text = Lang.GetString(
                    "TwPointsNeeded",
                    new Dictionary<string, string> { { "points", StringUtils.AddCommasToNumber(needed) } }
                );

                // The container is shown only while the node has no owner clan, and because this
                // sits inside the label check, it is left untouched when WPNeededLbl is
                // unassigned.
                UIUtils.SetActiveIfExists(WPNeededContainer, this.Node.GetOwnerClan() == null);
            }

            if (ConquestPointsAvailable != null)
            {
                int points = node.territoryPoints;
                ConquestPointsAvailable.text = Lang.GetString("TW_ConquestPointsCount", new Dictionary<string, string>{{"quantity", "" + points}});
            }

            // Both buttons are switched on here, and the owned branch below switches them off
            // again, so an owned node never shows them.
            if ((bool)BattleButton)
            {
                BattleButton.gameObject.SetActive(true);
            }

            if ((bool)TacticsButton)
            {
                TacticsButton.gameObject.SetActive(true);
            }

            // Show a specific state
            GameObject activeState = null;
            // Ownership takes precedence: an owned node shows OwnedState even if clans still hold
            // points. Otherwise a highest clan score above zero makes it contested, and zero
            // leaves it uncontested.
            Clan owner = this.Node.GetOwnerClan();
            if (owner != null)
            {
                activeState = OwnedState ? OwnedState.gameObject : null;
                if ((bool)OwnedState)
                {
                    OwnedState.SetOwner(owner);
                }
                if ((bool)BattleButton)
                {
                    BattleButton.gameObject.SetActive(false);
                }
                if ((bool)TacticsButton)
                {
                    TacticsButton.gameObject.SetActive(false);
                }
            } else if (this.Node.GetHighestClanPoints() > 0)
            {
                activeState = ContestedState ? ContestedState.gameObject : null;
                if ((bool)ContestedState)
                {
                    ContestedState.SetContested(this.Node);
                }
            } else
            {
                if ((bool)UncontestedState)
                {
                    UncontestedState.SetUncontested(this.Node);
                }
                activeState = UncontestedState ? UncontestedState.gameObject : null;
            }

            // Each sub-panel is active only if it is the chosen one, so moving from a contested
            // node to an owned one hides the old panel. If the chosen component is unassigned,
            // activeState is null and all three end up hidden.
            UIUtils.SetActiveIfExists(OwnedState, OwnedState && activeState == OwnedState.gameObject);
            UIUtils.SetActiveIfExists(ContestedState, ContestedState && activeState == ContestedState.gameObject);
            UIUtils.SetActiveIfExists(UncontestedState, UncontestedState && activeState == UncontestedState.gameObject);

            // Battle button
            if ((bool)BattleButton)
            {
                // The checks run in order and the first match supplies the message: no clan,
                // already owned, not attackable by this clan, then a pending owner. Any message
                // disables the button and becomes its caption, so the button itself says why
                // battle is unavailable.
                string errorMessage = null;
                if (clan == null) {
                    errorMessage = Lang.GetString("Territory_unrechable");
                } else if (this.Node.HasOwner()) {
                    errorMessage = Lang.GetString("Territory_alreadyOwned");
                } else if (!this.Node.CanClanAttack(clan.clanId)) {
                    errorMessage = Lang.GetString("Territory_unrechable");
                } else if (this.Node.HasPotentialOwner()) {
                    errorMessage = Lang.GetString("Territory_almostOwned", "");
                }
                if (string.IsNullOrEmpty(errorMessage)) {
                    BattleButton.SetEnabled(true);
                    BattleButton.SetText(Lang.GetString("Battle"), false);
                } else {
                    BattleButton.SetEnabled(false);
                    BattleButton.SetText(errorMessage, false);
                }
            }
        }

        // Runs even when the menu is being hidden, because it depends only on the player's clan
        // and role, not on the node.
        UpdateTacticsButton();
    }

    private void UpdateTacticsButton()
    {
        UserProfile userProfile = GameManager.instance.profile;

        if (userProfile != null)
        {
            Clan clan = userProfile.GetClan();
            if ((clan != null) && (TacticsButton != null))
            {
                UpdateTacticButton(TacticsButton, userProfile.GetClanRole());
            }
        }
    }

    /// <summary>
    /// Private-role members get a disabled button. For other roles, the existing click handlers are
    /// cleared before OnTacticsClick is added; this runs on every redraw and would otherwise stack
    /// one handler per redraw.
    /// </summary>
    private void UpdateTacticButton(SimpleButtonSymbol button, ClanRoleTO role)
    {
        if (button != null)
        {
            button.SetText(Lang.GetString("TacticsButton"), false);

            if (role == ClanRoleTO.CLAN_ROLE_PRIVATE)
            {
                button.SetEnabled(false);
            }
            else
            {
                button.SetEnabled(true);
                button.ClearOnClick();
                button.OnClick += OnTacticsClick;
            }
        }
    }

    private void OnTacticsClick()
    {
        UserProfile userProfile = GameManager.instance.profile;

        if (userProfile != null)
        {
            Clan clan = GameManager.instance.profile.GetClan();

            if (clan != null)
            {
                TerritoryWarTemplate territoryWarTemplate = userProfile.TerritoryState.FindTerritoryWarTemplate();
                ClanWar clanWar = userProfile.GetClanWar();
                string clanId = clan.clanId;

                WarWeaponTemplate warWeaponTypeOne = null;
                WarWeaponTemplate warWeaponTypeTwo = null;

                // The template's first two weapon types, where present, are each looked up against
                // this clan's entry in the current war, and a missing type is passed as an empty
                // string. Without a template, both weapons stay null and the panel still opens.
                if (territoryWarTemplate != null)
                {
                    ClanWarRivalTO clanWarRivalTO = TerritoryWarHelper.GetClanFromWarAndClanId(clanWar, clanId);

                    string weaponTypeOne = territoryWarTemplate.weaponTypes.Count > 0 ? territoryWarTemplate.weaponTypes[0] : string.Empty;
                    warWeaponTypeOne = TerritoryWarHelper.GetWeaponAvailableToAlliance(clanWarRivalTO, weaponTypeOne);

                    string weaponTypeTwo = territoryWarTemplate.weaponTypes.Count > 1 ? territoryWarTemplate.weaponTypes[1] : string.Empty;
                    warWeaponTypeTwo = TerritoryWarHelper.GetWeaponAvailableToAlliance(clanWarRivalTO, weaponTypeTwo);
                }

                TacticsPanel.Show(clan, warWeaponTypeOne, warWeaponTypeTwo, Node);
            }
        }
    }

    private void RemoveListener()
    {
        if (Node != null)
        {
            this.Node.OnChanged -= OnNodeChanged;
        }
    }

    private void OnNodeChanged(TerritoryNode node)
    {
        // Keeps a destroyed menu from redrawing if the node raises OnChanged after this component
        // is gone.
        if ((bool)this)
        {
            Redraw();
        }
    }

    public void OnBackgroundClicked()
    {
        // Don't care, dummy collider to prevent other stuff closing us accidentally
    }

    public void Close()
    {
        // Goes through Show so the node listener is dropped, the game object is deactivated and
        // OnClose fires.
        Show(null);
    }

    public void OnBattleClicked()
    {
        // Both delegates read Node when they are invoked, so they act on whichever node the menu
        // shows at that moment. The last delegate starts a battle search keyed by that node
        // template's id.
        RequirementNotMetDialog.TryOperation(
            () =>
            {
                return RequirementChecker.CanFindBattleForTerritoryNode(GameManager.instance.profile, Node);
            },
            null, null,
            () =>
            {
                UserProfile userProfile = GameManager.instance.profile;
                BattleHelper.StartFindBattle(userProfile, null, Node.Template.id);
            }
        );
    }

    void OnDestroy()
    {
        // Detaches from the node so its event no longer references this destroyed menu.
        RemoveListener();
    }
}
