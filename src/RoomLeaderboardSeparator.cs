/*
 * Builds the reward row under a leaderboard separator. SetRewards pads the row table, shifts it
 * left by one buffer and hides the qualification label, then walks the rewards: each currency
 * reward with a positive quantity gets a cost label added to the table, and a contest unlock
 * reveals the qualification label with its localized name. Each currency label also shifts the
 * table left by its own width plus half a buffer, so the row grows leftward from its anchor.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoomLeaderboardSeparator : MonoBehaviour {
	public UILabel qualificationLevelLabel;

	public UITable rewardsRowTable;
	/// <summary>
	/// Spacing in local units: half is used as table padding and per-label shift, the full value as
	/// the initial shift.
	/// </summary>
	private float textBuffer = 10f;

	GameObject CreateCurrencyRewardUI( com.torvinex.panda.proto.ContestRewardTemplate reward )
	{
		GameObject rewardGO = null;

		if( rewardsRowTable != null &&
		   reward != null )
		{
			// Loaded once per currency reward; the prefab must carry a CurrencyLabelSymbol for the
			// next lines to work.
			GameObject constLabelPref = Resources.Load("UI/Symbols/Cost Label") as GameObject;
			rewardGO = NGUITools.AddChild(rewardsRowTable.gameObject, constLabelPref);

			CurrencyLabelSymbol rewardLabel = rewardGO.GetComponent<CurrencyLabelSymbol>();
			rewardLabel.SetCost( new Cost(reward.rewardQuantity, ResourceTypesUtil.ResourceFromString( reward.rewardObject ) ) );

			//Offset for width of this reward.
			float offset = ( rewardLabel.GetTotalWidth() + textBuffer * 0.5f );
			
			// For a label 40 wide the table moves left by 40 + 10 * 0.5 = 45.
			Vector3 pos = rewardsRowTable.gameObject.transform.localPosition;
			pos.x -= offset;
			
			rewardsRowTable.gameObject.transform.localPosition = pos;

		}

		return rewardGO;
	}

	public void SetRewards(List<com.torvinex.panda.proto.ContestRewardTemplate> rewards)
	{
		if( rewardsRowTable != null )
		{
			rewardsRowTable.padding = new Vector2(textBuffer * 0.5f, 0);

			Vector3 pos1 = rewardsRowTable.gameObject.transform.localPosition;
			pos1.x -= textBuffer;
			rewardsRowTable.gameObject.transform.localPosition = pos1;
		}

		if( qualificationLevelLabel != null )
		{
			qualificationLevelLabel.gameObject.SetActive(false);
		}
		
		foreach( com.torvinex.panda.proto.ContestRewardTemplate r in rewards )
		{
			ContestRewardType rewardType = ContestRewardHelper.GetRewardType(r.rewardType);

			switch( rewardType )
			{
			case ContestRewardType.Currency:
			{
				// Rewards with zero or negative quantity add no label.
				if( r.rewardQuantity > 0 )
				{
					GameObject rewardGO = CreateCurrencyRewardUI(r);
				}
			}
				break;
			case ContestRewardType.ContestUnlock:
				if( qualificationLevelLabel != null )
				{
					// If several unlock rewards appear, the label keeps the name of the last one.
					qualificationLevelLabel.gameObject.SetActive(true);
					qualificationLevelLabel.text = Lang.GetString(r.rewardNameKey);
				}
				break;
			default:
				
				Logger.Debug("Skipping adding reward '" + rewardType + "' to leaderboard.");
				
				break;
			}
		}
	}
}
