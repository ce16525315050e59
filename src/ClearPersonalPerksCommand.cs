using com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine;

/// <summary>
/// Resets all personal perks and skill points for a fixed cost. `buildReq` sends before-and-after
/// snapshots of diamonds and skill points. A successful response, mocked or real, pays the cost and
/// resets the skill points on `GameManager.instance.profile`. Both the mocked path and the success
/// handler do nothing unless the `AllowSkillPointResets` feature flag is on.
/// </summary>
public class ClearPersonalPerksCommand : RpcCommand
{
    private Cost costToResetAllPerks;
    private UserProfile profile;

    public ClearPersonalPerksCommand(Cost costToResetAllPerks, UserProfile profile)
    {
        this.costToResetAllPerks = costToResetAllPerks;
        this.profile = profile;
    }

    public override BaseReq buildReq()
    {
        var req1 = new ReqClearPersonalPerks();
        int premiumAmount = profile.GetPremiumResourceAmount();
        req1.diamondsBefore = premiumAmount;
        // Expected balance after paying. For example, 500 premium with a reset cost of 50 gives
        // 450.
        req1.diamondsAfter = premiumAmount - costToResetAllPerks.amount;

        // Skill Points
        UserSkillPoints skillPoints = profile.SkillPoints;
        req1.skillPointsAvailableBefore = skillPoints.SkillPointsAvailable;
        // After a reset, every earned point becomes available again and the spent count drops to
        // 0.
        req1.skillPointsAvailableAfter = skillPoints.GetTotalEarnedSkillPoints();
        req1.skillPointsSpentBefore = skillPoints.SkillPointsSpent;
        req1.skillPointsSpentAfter = 0;

        var baseReq = new BaseReq
        {
            type = ReqRepType.clearPersonalPerks,
            reqClearPersonalPerks = req1,
        };

        return baseReq;

    }

    protected override void HandleMocked()
    {
        if (!GameManager.instance.gameConfig.FeatureEnabled( FeatureFlags.AllowSkillPointResets ))
        {
            // With the flag off, no response is produced, so the success path never runs.
            return;
        }
        var baseResp = new BaseResp();

        var resp = new RespClearPersonalPerks();
        baseResp.respClearPersonalPerks = resp;

        onResponseSuccess( baseResp );
    }

    protected override void onResponseSuccess(com.torvinex.panda.proto.BaseResp response)
    {
        if (!GameManager.instance.gameConfig.FeatureEnabled( FeatureFlags.AllowSkillPointResets ))
        {
            // Returning here also skips `base.onResponseSuccess`.
            return;
        }
        Logger.InfoCh( "PersonalPerk", "Clearing personal perks.");

        // Pay the reset cost
        GameManager.instance.profile.SpendResource( costToResetAllPerks.resource, costToResetAllPerks.amount,false );
        // Reset the player perks and skills
        GameManager.instance.profile.SkillPoints.ResetSkillPoints();
        // The base handler runs only after the local cost and reset have been applied.
        base.onResponseSuccess( response );
    }
}
