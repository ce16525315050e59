/*
 * Shows the end-of-season league result from a league-ended feed. AddToRootUI queues the panel
 * prefab, stores the feed and calls Populate, which resolves the league and reward templates from
 * the game config by id. Populate then fills the title, the finishing position, the promotion or
 * demotion line and a grid of reward icons, one per positive currency amount. Continuing closes
 * the panel: the profile's league enrolment is cleared, the feed's queued notification is
 * processed and the panel is destroyed. The room button opens LeagueLeaderboard for the finished
 * league.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class LeagueFinishedPanel : GameUiPanel {

	private enum LeaguePositionOutcome {
		Promotion,
		NoChange,
		Demotion
	}
	
	// The data from the push notification which triggered the display of this panel.
	private FeedLeagueEnded feed = null;
	
	public UILabel TitleLabel;
	public UILabel SubTitleLabel;
	public GameObject PromotionHolder;
	public UILabel PromotionLabel;
	public UILabel PromotionLeagueLabel;
	public UIGrid RewardGrid;
	public GameObject RewardPrefab;
	
	public static LeagueFinishedPanel AddToRootUI(FeedLeagueEnded leagueEndFeed) {
		GameObject panelGO = RootUI.QueuePanelOnRoot("UI/LeagueSeasonEnd").gameObject;
		LeagueFinishedPanel panel = panelGO.GetComponent<LeagueFinishedPanel>();
		// Without the component nothing is populated, and null is returned to the caller.
		if(panel != null) {
			panel.feed = leagueEndFeed;
			panel.Populate();
		}
		return panel;
	}

	private void Populate() {
		if(feed != null) {
			string leagueId = feed.GetLeagueId();
			LeagueTemplate league = FindLeagueById(leagueId);
			string leagueRewardId = feed.GetRewardId();
			LeagueRewardTemplate reward = GameManager.instance.gameConfig.leagueRewards.Find(lr => lr.id == leagueRewardId);
			
			SetTitle();
			// Reward icons are instantiated here but stay outside the grid until PopulateRewards
			// reparents them.
			List<GameObject> rewardGOs = CreateRewardObjects(reward);
			SetFinalPosition();
			LeaguePositionOutcome positionOutcome = GetPromotionOutcome(league, reward);
			if(positionOutcome != LeaguePositionOutcome.NoChange) {
				SetPromotionLabel(positionOutcome);
				SetPromotionLeague(reward, positionOutcome);
			} else {
				UIUtils.SetActiveIfExists(PromotionHolder, false);      // user was neither promoted or demoted.
			}
			PopulateRewards(rewardGOs);
		}
	}
	
	/// <summary>
	/// Promotion applies when the reward names a league it qualifies for; otherwise it is demotion,
	/// unless the league is flagged as the bottom one, where there is nowhere lower to go. A
	/// missing league or reward counts as no change, which hides the promotion section in Populate.
	/// </summary>
	private LeaguePositionOutcome GetPromotionOutcome(LeagueTemplate league, LeagueRewardTemplate reward) {
		LeaguePositionOutcome outcome = LeaguePositionOutcome.NoChange;
		if(league != null && reward != null) {
			if(!String.IsNullOrEmpty(reward.qualifiesFor)) {
				outcome = LeaguePositionOutcome.Promotion;
			} else if(!league.isBottomLeague) {
				outcome = LeaguePositionOutcome.Demotion;
			} else {
				outcome = LeaguePositionOutcome.NoChange; // already in the bottom league.
			}
		}
		return outcome;
	}
	
	private void SetTitle() {
		if(TitleLabel != null) {
			TitleLabel.text = Lang.GetString("leagueEndedTitle");
		}
	}

	private void SetFinalPosition() {
		if(SubTitleLabel != null) {
			string key = null;
			int position = feed.GetPosition();
			// Example: score 120 at position 3 looks up "leagueFinishedPosition3" and falls back
			// to "leagueFinishedPosition" if that has no text; score 0 uses the unranked key. The
			// position parameter is supplied in every case.
			if(feed.GetScore() > 0) {
				key = "leagueFinishedPosition" + position;
				
				// if we don't have a definition for that position, fall back on the generic.
				if(String.IsNullOrEmpty(Lang.GetString(key))) {
					key = "leagueFinishedPosition";
				}
				
			} else {
				// Finished with no score - unranked.
				key = "leagueFinishedPositionUnranked";
			}

			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("position", String.Empty + position);
			SubTitleLabel.text = Lang.GetString(key, keys);
		}
	}
	
	private void SetPromotionLabel(LeaguePositionOutcome positionOutcome) {
		if(PromotionLabel != null) {
			switch(positionOutcome) {
			case LeaguePositionOutcome.Promotion:
				PromotionLabel.text = Lang.GetString("leagueFinishedPromotedTo");
				break;
			// Populate never passes NoChange, but the label is cleared for any caller that does.
			case LeaguePositionOutcome.NoChange:
				PromotionLabel.text = String.Empty;
				break;
			case LeaguePositionOutcome.Demotion:
				PromotionLabel.text = Lang.GetString("leagueFinishedDemotedTo");
				break;
			default:
				PromotionLabel.text = String.Empty;	
				Logger.Error(ErrorCode.UNITY_ERROR, "Unsupported league position outcome '" + positionOutcome + "'.");
				break;
			}
		}
	}

	private static LeagueTemplate FindLeagueById(string id) {
		return GameManager.instance.gameConfig.leagues.Find(l => l.id == id);
	}
				
	/// <summary>
	/// A promotion shows the league named by the reward's qualifiesFor id, and a demotion always
	/// shows the first league flagged as bottom. The label is blanked when no league name is found.
	/// </summary>
	private void SetPromotionLeague(LeagueRewardTemplate reward, LeaguePositionOutcome positionOutcome) {
		if(PromotionLeagueLabel != null && reward != null) {
			string leagueName = String.Empty;
			switch(positionOutcome) {
			case LeaguePositionOutcome.Promotion:
				LeagueTemplate promotedToLeague = FindLeagueById(reward.qualifiesFor);
				if(promotedToLeague != null) {
					leagueName = promotedToLeague.nameKey;
				}
				break;
			case LeaguePositionOutcome.NoChange:
				// no league details.
				break;
			case LeaguePositionOutcome.Demotion:
				LeagueTemplate bottomLeague = GameManager.instance.gameConfig.leagues.Find(l => l.isBottomLeague);
				if(bottomLeague != null) {
					leagueName = bottomLeague.nameKey;
				}
				break;
			default:
				Logger.Error(ErrorCode.UNITY_ERROR, "Unsupported league position outcome '" + positionOutcome + "'.");
				break;
			}
			if(String.IsNullOrEmpty(leagueName)) {
				PromotionLeagueLabel.text = String.Empty;
			} else {
				PromotionLeagueLabel.text = Lang.GetString(leagueName);
			}
		}
	}

	/// <summary>
	/// Converts one currency of a league reward into a contest reward so the contest reward display
	/// symbol can draw it. Example: resource type Gold with rewardGold 500 gives rewardType
	/// "currency", rewardObject "gold", quantity 500 and an id of "Generated_CRT_" plus the league
	/// reward id. An unsupported type logs an asset error and returns null.
	/// </summary>
	private ContestRewardTemplate CreateFakeContestRewardFromLeagueRewardForCurrencyType(LeagueRewardTemplate reward, ResourceTypes resourceType) {
		ContestRewardTemplate fakeReward = null;
		if(reward != null) {
			int? rewardAmount = null;
			switch(resourceType) {
			case ResourceTypes.Solid:
				rewardAmount = reward.rewardSolid;
				break;
			case ResourceTypes.Liquid:
				rewardAmount = reward.rewardLiquid;
				break;
			case ResourceTypes.Premium:
				rewardAmount = reward.rewardPremium;
				break;
			case ResourceTypes.Gold:
				rewardAmount = reward.rewardGold;
				break;
			case ResourceTypes.Gas:
				rewardAmount = reward.rewardGas;
				break;
				
			default:
				Logger.Error(ErrorCode.ASSET_ERROR, "Trying to create a contest reward for a league reward which gives unsupported resource type '" + resourceType + "'.");
				break;
			}
			
			if(rewardAmount != null && rewardAmount.HasValue) {
				fakeReward = new ContestRewardTemplate();
				fakeReward.id = "Generated_CRT_" + reward.id;
				fakeReward.contestId = reward.leagueId;
				fakeReward.leaderboardPositionRange = reward.leaderboardPositionRange;
				fakeReward.rewardType = ContestRewardType.Currency.ToString().ToLower();
				fakeReward.rewardObject = resourceType.ToString().ToLower();
				fakeReward.rewardQuantity = rewardAmount.Value;
				fakeReward.rewardImage = reward.rewardImage;
			}
		}
		return fakeReward;
	}
	
	/// <summary>
	/// When the prefab lacks a ContestRewardDisplaySymbol, the instance is destroyed and null is
	/// returned.
	/// </summary>
	private GameObject CreateRewardGO(LeagueRewardTemplate reward, ResourceTypes resourceType) {
		GameObject newRewardObject = null;
		GameObject rewardGO = (GameObject) GameObject.Instantiate(RewardPrefab);
		ContestRewardDisplaySymbol rewardDisplay = rewardGO.GetComponent<ContestRewardDisplaySymbol>();
		if(rewardDisplay != null) {
			ContestRewardTemplate fakeReward = CreateFakeContestRewardFromLeagueRewardForCurrencyType(reward, resourceType);
			rewardDisplay.SetReward(fakeReward, ContestRewardDisplaySymbol.RewardState.Won);
			newRewardObject = rewardGO;
		} else {
			GameObject.DestroyObject(rewardGO);
		}
		return newRewardObject;
	}

	/// <summary>
	/// Icons are added in a fixed order (Solid, Liquid, Gas, Gold, Premium) and only for amounts
	/// above zero; an empty list results when the reward or prefab is missing.
	/// </summary>
	private List<GameObject> CreateRewardObjects(LeagueRewardTemplate reward) {
		List<GameObject> rewardObjects = new List<GameObject>();
		if(reward != null && RewardPrefab != null) {
			if(reward.rewardSolid > 0) {
				GameObject rewardGO = CreateRewardGO(reward, ResourceTypes.Solid);
				if(rewardGO != null) {
					rewardObjects.Add(rewardGO);
				}
			}
			
			if(reward.rewardLiquid > 0) {
				GameObject rewardGO = CreateRewardGO(reward, ResourceTypes.Liquid);
				if(rewardGO != null) {
					rewardObjects.Add(rewardGO);
				}
			}
			
			if(reward.rewardGas > 0) {
				GameObject rewardGO = CreateRewardGO(reward, ResourceTypes.Gas);
				if(rewardGO != null) {
					rewardObjects.Add(rewardGO);
				}
			}
			
			if(reward.rewardGold > 0) {
				GameObject rewardGO = CreateRewardGO(reward, ResourceTypes.Gold);
				if(rewardGO != null) {
					rewardObjects.Add(rewardGO);
				}
			}
			
			if(reward.rewardPremium > 0) {
				GameObject rewardGO = CreateRewardGO(reward, ResourceTypes.Premium);
				if(rewardGO != null) {
					rewardObjects.Add(rewardGO);
				}
			}
		}
		return rewardObjects;
	}
	
	private void PopulateRewards(List<GameObject> rewardGameObjects) {
		if(RewardGrid != null) {

			// Resetting the local transform and copying the grid's layer puts each icon at the
			// grid's origin, scale and rendering layer before the grid lays them out.
			rewardGameObjects.ForEach(obj => {
				obj.transform.parent = RewardGrid.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localRotation = Quaternion.identity;
				obj.transform.localScale = Vector3.one;
				obj.layer = RewardGrid.gameObject.layer;
			});
			
			RewardGrid.Reposition();
			
			CentreGridWhenEvenNumberOfRewards(rewardGameObjects);
		}
	}
	
	/// <summary>
	/// Example: two rewards with a cell width of 100 move the grid 50 to the left. An empty list
	/// also counts as even. The shift is relative to the current position, and Populate applies it
	/// once.
	/// </summary>
	private void CentreGridWhenEvenNumberOfRewards(List<GameObject> rewardGameObjects) {
		if(rewardGameObjects.Count % 2 == 0) {
			// shift the grid by half a cell width to centre it.
			RewardGrid.transform.localPosition = RewardGrid.transform.localPosition - new Vector3(RewardGrid.cellWidth / 2, 0, 0);
		}
	}

	private void ContinueClicked(){
		Close();
	}

	private void RoomClicked(){

		string leagueId = feed.GetLeagueId();
		LeagueTemplate league = FindLeagueById(leagueId);
		if( league != null ) {
			LeagueLeaderboard.Show(league);
		}
	}

	/// <summary>
	/// Clears the profile's league enrolment and hands the feed to ProcessQueuedNotificationCommand
	/// before the panel is removed; with no feed, only the enrolment is cleared.
	/// </summary>
	private void Close(){

		GameManager.instance.profile.ClearLeagueEnrolment();
		ClaimNotification();
		Destroy(gameObject);
	}

	private void ClaimNotification() {
		if(feed != null) {
			ProcessQueuedNotificationCommand cmd = new ProcessQueuedNotificationCommand(feed);
			cmd.execute();
		}
	}
}
