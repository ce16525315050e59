/*
 * Shows, after a battle, the next reward an alliance contest can grant and how many points remain
 * to reach it. AddToParent instantiates the prefab under a parent and stores the contest; Start
 * then picks the reward with the lowest threshold above the contest's max points and fills
 * whichever labels are assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class PostBattleContestElement : MonoBehaviour {
	
	public UILabel PointsToGo;
	public UILabel NextRewardName;
	public UILabel NextRewardDesc;
	public UIImageWithPathSymbol NextRewardSymbol;
	
	private ActiveAllianceContest contest;

	public static PostBattleContestElement AddToParent(GameObject parent, ActiveAllianceContest con) {
		
		GameObject obj = NGUITools.AddChild(parent, 
		                                        Resources.Load("UI/PostBattleContestElement", typeof(GameObject)) as GameObject);
		PostBattleContestElement elem = obj.GetComponent<PostBattleContestElement>();
		elem.contest = con;
		return elem;
	}

	private void Start () {

		if (contest == null) {
			Logger.Error(ErrorCode.ERROR, "Cannot setup a post battle contest element without a contest.");
			return;
		}

		ContestHelper helper = contest.helper;
		int curPoints = contest.GetMaxPoints();
		int nextRewardRequirements = int.MaxValue;
		com.torvinex.panda.proto.ContestRewardTemplate nextReward = null;
		if (helper != null) {
			foreach (com.torvinex.panda.proto.ContestRewardTemplate reward in helper.template.rewards) {
				// Keeps the smallest threshold above the max points. For example, with thresholds
				// 100, 250 and 500 and a max of 180, it picks 250. If no threshold is higher, the
				// labels stay unchanged.
				if (reward.pointsThreshold < nextRewardRequirements && reward.pointsThreshold > curPoints) {
					nextRewardRequirements = reward.pointsThreshold;
					nextReward = reward;
				}
			}
		}

		if (nextReward != null) {
			if (NextRewardName != null) {
				NextRewardName.text = Lang.GetString(nextReward.rewardNameKey);
			}
			if (NextRewardDesc != null) {
				NextRewardDesc.text = Lang.GetString(nextReward.rewardDescKey);
			}
			if (NextRewardSymbol != null) {
				ContestHelper.PopulateImageForReward(NextRewardSymbol, nextReward);
			}
			if (PointsToGo != null) {
				// Uses the current points rather than the max points used above. With a threshold
				// of 250 and current points of 150, the label shows 100 points to go.
				int pointsToGo = nextReward.pointsThreshold - contest.GetCurrentPoints();

				string goStr = StringUtils.AddCommasToNumber(pointsToGo);
				Dictionary <string, string> args = new Dictionary<string, string>(); 
				args.Add("points", goStr);
				string str = Lang.GetString("ContestPointsToGo", args);
				PointsToGo.text = str;
			}
		}

	}
}
