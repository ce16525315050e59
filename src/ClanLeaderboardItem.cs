/*
 * Fills one clan leaderboard row from a ClanMember: name, rank, level, the statistic picked by the
 * leaderboard type, and a bar colored by how recently the member was active. Populate stores the
 * member and subscribes to its role-change event, and OnDestroy removes that subscription.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanLeaderboardItem : MonoBehaviour {
    /// <summary>
    /// The indexer at Populate throws KeyNotFoundException for any type not listed here.
    /// </summary>
    private static readonly Dictionary<ClanLeaderboardItemType, LabelWithIconType> TypeToSpriteNameMap = new Dictionary<ClanLeaderboardItemType, LabelWithIconType> {
        { ClanLeaderboardItemType.Honor, LabelWithIconType.Honor },
        { ClanLeaderboardItemType.Donations, LabelWithIconType.Donations },
        { ClanLeaderboardItemType.WarPoints, LabelWithIconType.WarPoints }
    };

    /// <summary>
    /// Color i goes with activity time step i. The last color is for members idle longer than every
    /// step.
    /// </summary>
    public List<Color> ActivityColors;
    public UISprite ActivityBar;
    public Action onKick;
    public UILabel username;
    public UILabel status;
    public UILabel position;
    public MoreInfoButtonSymbol contextButton;
    public SimpleLabelSymbol levelSymbol;
    public LabelWithIconSymbol ValueSymbol;

    private ClanMember member;

    public void Populate(ClanMember member, int pos, ClanLeaderboardItemType type) {
        this.member = member;

        username.text = member.username;
        position.text = pos + string.Empty;
        if (contextButton) {
            contextButton.SetClide(member.clide);
        }

        levelSymbol.LabelText = string.Empty + member.level;
        ValueSymbol.Set(TypeToSpriteNameMap[type], ReadValue(member, type));

        UserProfile profile = GameManager.instance.profile;
        // For the local player, the level from the live profile replaces the member's stored
        // level.
        if (member.clide == profile.clide) {
            levelSymbol.LabelText = string.Empty + profile.Level.Level;
        }
        levelSymbol.OnSymbolUpdated();
        UpdateActivityBar();

        member.OnRoleChanged += MemberOnRoleChanged;
        // Called once directly so the role label is correct before any change event arrives.
        MemberOnRoleChanged();
    }

    private void UpdateActivityBar() {
        if (ActivityBar) {
            bool featureFlagEnabled = GameManager.instance.IsDebugUser() || GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllianceMemberActivity);
            // The bar is hidden when there is no last-active time, when the feature is off for
            // non-debug users, or when no colors are set.
            if (member.lastActiveTime <= 0L || (featureFlagEnabled == false) || ActivityColors == null || ActivityColors.Count == 0) {
                ActivityBar.gameObject.SetActive(false);
            } else {
                List<int> timeSteps = GameManager.instance.gameConfig.GetMemberActivityTimeSteps();
                int length = timeSteps.Count;
                if (length > 0) {
                    ActivityBar.gameObject.SetActive(true);

                    // Converts milliseconds to whole seconds. For example, with a 90000 ms gap and
                    // steps [60, 300, 3600], 90 first fits under 300 at i=1, so color 1 is used. A
                    // 4000 s gap matches no step and keeps the last color.
                    int timeDiff = Mathf.RoundToInt((ServerTime.GetInstance().GetCurrentTimeLong() - member.lastActiveTime) * 0.001f);
                    int colorsLength = ActivityColors.Count - 1;
                    Color color = ActivityColors[colorsLength];
                    for (int i = 0; i < length; ++i) {
                        int timeStep = timeSteps[i];
                        if (timeDiff <= timeStep) {
                            color = ActivityColors[Mathf.Min(colorsLength, i)];
                            break;
                        }
                    }
                    ActivityBar.color = color;
                }
                else {
                    ActivityBar.gameObject.SetActive(false);
                }
            }
        }
    }

    private void MemberOnRoleChanged() {
        status.text = member.GetClanRoleName();
        // A kicked member fires onKick after the role label is updated.
        if (member.WasKicked && onKick != null) {
            onKick.Invoke();
        }
    }

    public static int ReadValue(ClanMember member, ClanLeaderboardItemType type) {
        if (type == ClanLeaderboardItemType.Donations) {
            return member.troopsDonated;
        } else if (type == ClanLeaderboardItemType.WarPoints) {
            return member.contributionPoints;
        }
        // Honor, and any type other than Donations or WarPoints, reads honourPoints.
        return member.honourPoints;
    }

    public void OnDestroy() {
        if (member != null) {
            member.OnRoleChanged -= MemberOnRoleChanged;
        }
    }
}
