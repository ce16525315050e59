/*
 * Shows one clan's summary row: name, level, flag, member count against the configured maximum,
 * open/closed type, honour points and recruitment message. Tapping the row opens clan details with
 * the join type from GetJoinType, which subclasses can override, and passes OnJoined through to
 * the details panel.
 */
using System;
using UnityEngine;

public class ClanInfoItem : MonoBehaviour{
    public UILabel ClanName;
    public UILabel MembersLabel;
    public UILabel OpenCloseLabel;
    public UILabel HonorLabel;
    public UILabel MessageLabel;
    public SimpleLabelSymbol ClanLevel;
    public ClanFlagSymbol ClanFlag;

    public Action OnJoined = null;

    protected Clan clan;

	public virtual void SetClan(Clan clan){
	    // A null clan leaves the row and the stored clan unchanged. The optional labels and flag
	    // are each checked before being written.
	    if(clan == null) return;
	    this.clan = clan;
	    ClanName.text = clan.clanName;
	    ClanLevel.SetText(clan.Level.ToString());
        if(ClanFlag && clan.ClanSettings != null){
            ClanFlag.DrawUsingSettings(clan.ClanSettings.flagSetting);
        }
        if(MembersLabel) {
            MembersLabel.text = Lang.GetString("ClanMembersCount", new System.Collections.Generic.Dictionary<string, string>() { 
                { "count", clan.GetMembers().Count.ToString() },
                { "max", GameManager.instance.gameConfig.globalSettings.maxMembersPerClan.ToString() }
            });
        }
        if(OpenCloseLabel){
            OpenCloseLabel.text = clan.GetClanTypeLocalised();
        }
        if(HonorLabel){
            HonorLabel.text = clan.GetClanHonourPoints().ToString();
        }
        string message = clan.ClanRecruitment != null ? CharUtil.RemoveUtf16(clan.ClanRecruitment.message) : string.Empty;
        if(MessageLabel){            
            MessageLabel.text = clan.ClanRecruitment != null ? message : string.Empty;
        }
	}

    public virtual void OnClick() {
        // A touch that moved 9 or more pixels in total counts as a drag, not a tap, so scrolling a
        // list does not open details.
        if(clan != null && UICamera.currentTouch != null && UICamera.currentTouch.totalDelta.magnitude < 9) {
            var symbol = ClanDetails.AddToRootUIWithClan(clan, GetJoinType());
            symbol.OnJoined = this.OnJoined;
        }
    }

    public static ClanInfoItem CreateForParent(GameObject parent) {
        var obj = NGUITools.AddChild(parent, ResourcesCache.Load("UI/clan/ClanInfoItem") as GameObject);
        return obj.GetComponent<ClanInfoItem>();
    }

    virtual public ClanJoinType GetJoinType() {
        return ClanJoinType.Search;
    }
}
