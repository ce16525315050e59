/*
 * Pairs a gacha claim-time record with the prize ids claimed under it; with no record, the id is
 * empty and the time is 0, and ClaimPrize adds each id at most once.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class GachaClaimDetails {
    public GachaClaimTimeTO claimTime;
    private List<string> claimedPrizes;

    public GachaClaimDetails(GachaClaimTimeTO gcTimeTo) {
		claimTime = gcTimeTo;
		claimedPrizes = new List<string>();
	}

	public bool HasClaimedPrize(string prizeId)
    {
		return claimedPrizes.Contains(prizeId);
	}

	public void ClaimPrize(string prizeId)
    {
		if (!HasClaimedPrize(prizeId))
        {
			claimedPrizes.Add(prizeId);
		}
	}

	public string GetGachaId() {
		if(claimTime != null) {
			return claimTime.gachaTemplateId;
		}

		return string.Empty;
	}

	public void UpdateClaimedTime(long time) {
		if(claimTime != null) {
			claimTime.lastClaimedTime = time;
		}
	}

	public long GetLastClaimedTime() {
		if(claimTime != null) {
			return claimTime.lastClaimedTime;
		}

		return 0;
	}

}
