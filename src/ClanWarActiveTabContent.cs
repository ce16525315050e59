/*
 * Base class for clan war sidebar tabs: it counts down to the war's end every frame and picks
 * which header image to show. Populate stores the clan that Update reads, so the label is left
 * untouched until Populate has run with a clan that has a war. The header is chosen in a fixed
 * order: an active contest graphic first, then an armistice image, then the territory war image,
 * and otherwise the default header.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public abstract class ClanWarActiveTabContent : MonoBehaviour {
    public UILabel timeLabel;
    public GameObject DefaultHeader;
    public UIImageWithPathSymbol CustomHeaderImage;
    protected Clan Clan;

    protected virtual void Update() {
        if (Clan != null && Clan.ClanWar != null && timeLabel != null) {
            // This is negative once the end time has passed; that case is handled below rather
            // than hidden.
            var timeLeft = Clan.ClanWar.EndTime - ServerTime.GetInstance().GetCurrentTime();
            if (timeLeft.TotalSeconds > 0) {
                timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft);
            }
            else {
                // After the end time the countdown is still shown, wrapped in the "complete soon"
                // text.
                timeLabel.text = Lang.GetString("ClanWarCompleteSoon", new Dictionary<string, string> {{"time", DateUtils.CreateFriendlyTimeSpanString(timeLeft)}});
            }
        }
    }

    public virtual void Populate(Clan clan) {
        Clan = clan;

        // Header switching happens only when a custom image is assigned; without one the default
        // header is left as it is.
        if (CustomHeaderImage) {
            ArmisticeTemplate armistice = GameManager.instance.gameConfig.GetActiveArmistice();
            ContestHelper contest = ContestHelper.GetActive(GameManager.instance.profile);
            ClanWar war = GameManager.instance.profile.GetClanWar();

            // A contest counts only if its template has a non-empty graphic path; otherwise the
            // armistice and war checks get their turn.
            if (contest != null && !string.IsNullOrEmpty(contest.template.inContestGraphic)) {
                CustomHeaderImage.SetPath(contest.template.inContestGraphic);
                UIUtils.SetActiveIfExists(DefaultHeader, false);
            } else if (armistice != null) {
                CustomHeaderImage.SetPath(armistice.sideBarImage);
                UIUtils.SetActiveIfExists(DefaultHeader, false);
            } else if (war != null && war.IsTerritoryWar()) {
                CustomHeaderImage.SetPath("s3/ConquestHeader_AllianceSidebar");
                UIUtils.SetActiveIfExists(DefaultHeader, false);
            } else {
                UIUtils.SetActiveIfExists(CustomHeaderImage, false);
                UIUtils.SetActiveIfExists(DefaultHeader, true);
            }
        }
    }

    /// <summary>
    /// The default does nothing; subclasses override it when their layout depends on the sidebar
    /// height.
    /// </summary>
    public virtual void SetHeight(int height) {
    }
}
