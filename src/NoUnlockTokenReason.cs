/*
 * Explains a failed requirement caused by a missing reward token, and works out how that token can
 * be obtained. DetermineUnlockType classifies the token on first use and caches the result. Most
 * overrides call it first so that the cached node and contest fields are set before they are read.
 * A click buys the token when it has a purchase price. Otherwise the click closes the dialog, and
 * DoAction opens the world map at the node that unlocks the token. The language prefix and the
 * replacement values follow the same classification.
 */
using System.Collections.Generic;

using com.torvinex.panda.proto;

public class NoUnlockTokenReason : RequirementFailedReason
{
    private readonly string tokenId;
    private NodeTemplate node;
    private ContestTemplate contest;

    private UnlockType unlockType;

    private readonly RewardTokenTemplate template;

    public NoUnlockTokenReason(string tokenId)
    {
        this.tokenId = tokenId;

        template = GameManager.instance.gameConfig.FindRewardTokenById(tokenId);
    }

    public RewardTokenTemplate Template
    {
        get { return template; }
    }

    private enum UnlockType
    {
        Unknown,
        Map,
        Contest,
        Purchase
    }

    /// <summary>
    /// Checks in a fixed order: purchase price, then an unlocking map node, then a rewarding
    /// contest. If none applies, the type stays Unknown and the lookups run again on every call.
    /// For example, a price of 50 returns Purchase before any node lookup, so node stays null.
    /// </summary>
    private void DetermineUnlockType()
    {
        if(unlockType == UnlockType.Unknown)
        {
            if(template != null && template.purchasePrice > 0)
            {
                unlockType = UnlockType.Purchase;
                return;
            }

            node = GameManager.instance.gameConfig.FindNodeThatUnlocksToken(tokenId);
            if(node != null)
            {
                unlockType = UnlockType.Map;
            }
            else
            {
                contest = GameManager.instance.gameConfig.FindContestsThatRewardToken(tokenId);
                if(contest != null)
                {
                    unlockType = UnlockType.Contest;
                }
            }
        }
    }

    public bool IsTokenPurchasable()
    {
        return template != null && template.purchasePrice > 0;
    }

    /// <summary>
    /// Purchase keeps the dialog open (shouldBreak false) and succeeds only when BuyToken reports a
    /// purchase. Every other type breaks out without success.
    /// </summary>
    public override void OnButtonClicked( int index, out bool shouldBreak, out bool shouldSucceed )
    {
        DetermineUnlockType();

        if(unlockType == UnlockType.Purchase)
        {
            bool hasPurchased = RequirementsHelper.BuyToken(template);

            shouldBreak = false;
            shouldSucceed = hasPurchased;
        }
        else
        {
            shouldBreak = true;
            shouldSucceed = false;
        }
    }

    public override void DoAction( int index )
    {
        DetermineUnlockType();

        if(unlockType != UnlockType.Purchase)
        {
            // Repeats the node lookup instead of reading the cached field, and opens the map only
            // when a node is found.
            NodeTemplate node = GameManager.instance.gameConfig.FindNodeThatUnlocksToken(tokenId);
            if(node != null)
            {
                GameManager.instance.ShowWorldMap(node);
            }
        }
    }

    public override string GetLangPrefix()
    {
        DetermineUnlockType();

        // Unknown falls through to "UnknownToken".
        if(unlockType == UnlockType.Contest) return "LockedByContest";
        if(unlockType == UnlockType.Purchase) return "MustPurchaseToken";
        if(unlockType == UnlockType.Map) return "NotUnlocked";

        return "UnknownToken";
    }

    public override string GetReasonString()
    {
        // A token-specific text key replaces the base reason text whatever the unlock type.
        if(template != null && !string.IsNullOrEmpty(template.reqNotMetKey))
        {
            return Lang.GetString(template.reqNotMetKey);
        }

        return base.GetReasonString();
    }

    public override Dictionary<string, string> GetReplacements()
    {
        DetermineUnlockType();

        Dictionary<string, string> reps = new Dictionary<string, string>();
        // Node and contest cannot both be set, because contest is only looked up when node is
        // null. For Purchase neither is looked up, so neither key is added.
        if(node != null)
        {
            reps["node"] = ""+NodeTemplateHelper.GetLocalName(node);
        }
        else if(contest != null)
        {
            ContestHelper helper = ContestHelper.Create(contest);
            reps["contest"] = ""+helper.GetContestName();
        }

        reps["token"] = tokenId;

        // The cost key depends only on a positive price, not on the classification.
        if(template != null && template.purchasePrice > 0)
        {
            Cost cost = new Cost(template.purchasePrice, ResourceTypesUtil.ResourceFromString(template.purchaseResource));
            reps["cost"] = cost.GetLocalString();
        }

        return reps;
    }
}
