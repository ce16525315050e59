/*
 * Shows the player's current league room as a ranked table. On Start a GetLeagueRoomCommand is
 * sent; its success handler records the streak values on the profile, picks the matching league
 * template and sorts the players. Update then draws the rows once, guarded by the drawn flag, and
 * fills the header. A failed or incomplete reply shows the load error object or closes the panel.
 * Show opens the panel for a given league and fills the header before the server reply arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class LeagueLeaderboard : MonoBehaviour
{
	public UILabel LeagueTitle;
	public UILabel LeagueDesc;
	public UIImageWithPathSymbol LeagueImage;
	public CountdownLabel TimeRemainingCountdown;
	public GameObject leaderboardLoadError;
	public GameObject loadingSpinner;
	public UITable leaderboardTable;
	public GameObject StreakHolder;
	public UILabel StreakText;
	public UILabel BestStreakText;
	
	GameObject roomItemPrefab;
	GameObject separatorPrefab;
	LeagueTemplate league;
	
	List<PlayerTournamentTO> players;
	private bool drawn;

	/// <summary>
	/// Row and separator prefabs are loaded from Resources unless already assigned, and the error
	/// object starts hidden.
	/// </summary>
	void Awake() {
		if(leaderboardLoadError) {
			leaderboardLoadError.gameObject.SetActive(false);
		}
		
		if(roomItemPrefab == null) {
			roomItemPrefab = Resources.Load("UI/LeagueLeaderboardItem") as GameObject;
		}

		if(separatorPrefab == null) {
			separatorPrefab = Resources.Load("UI/LeagueLeaderboardSeperator") as GameObject;
		}
	}
	
	void Start() {
		LoadMyLeague();
	}

	public void LoadMyLeague() {
		GetLeagueRoomCommand cmd = new GetLeagueRoomCommand();
		cmd.onSuccess = OnGetLeagueSuccess;
		cmd.onError = OnGetLeagueError;
		cmd.execute();
	}
	
	/// <summary>
	/// Also called with null from the success handler when the reply lacks players or a league.
	/// </summary>
	private void OnGetLeagueError(BaseResp response) {
			if(leaderboardLoadError != null) {
				leaderboardLoadError.gameObject.SetActive(true);
				if( loadingSpinner != null ) {
					loadingSpinner.gameObject.SetActive(false);
				}

			} else {
				Close();
			}
	}

	public void Close() {
		Destroy(gameObject);
	}

	private void OnGetLeagueSuccess(BaseResp resp) {
		// A destroyed MonoBehaviour compares false here, so a reply arriving after the panel
		// closed is ignored.
		if(this) {
			RespGetLeagueRoom getLeagueResponse = resp.respGetLeagueRoom;
			if(getLeagueResponse != null) {
				GameManager.instance.profile.LeagueStreak = (int) getLeagueResponse.streakScore;
				GameManager.instance.profile.BestLeagueStreak = (int) getLeagueResponse.maxStreakScore;
				
				string leagueId = getLeagueResponse.leagueTemplateId;
				List<PlayerTournamentTO> players = getLeagueResponse.players;
				
				// When several templates share the id the last one wins; when none matches, a
				// league set earlier through Show is kept.
				foreach( LeagueTemplate l in GameManager.instance.gameConfig.leagues) {
					if( l.id == leagueId ) {
						this.league = l;
					}
				}
				this.players = players;

				if(this.players != null) {
					// sort players by score, then tiebreaker, so that rank is correct.
					this.players.Sort((x, y) => {
						if(y.score == x.score) {
							string xTieb = x.tiebreaker ?? String.Empty;
							string yTieb = y.tiebreaker ?? String.Empty;
							return xTieb.CompareTo(yTieb);
						} else {
							return y.score - x.score;
						}
					});
				}

			}

			if(this.players == null || this.league == null) {
				this.OnGetLeagueError(null);
			}
		}
	}

	/// <summary>
	/// Drawing waits until the reply has stored players, while the league nudge runs every frame
	/// regardless of what the panel shows.
	/// </summary>
	void Update() {
		if(this.players != null && !drawn) {

			DrawPlayers();
			PopulateLeagueDetails();

		}

		// drive the NudgeServer function to finish a league in case of bad notifications.
		UserProfile profile = GameManager.instance.profile;
		if(profile.activeLeague != null) {
			profile.activeLeague.NudgeServerToFinishLeagueIfRequired();
		}
	}

	
	private void PopulateLeagueDetails() {
		
		if(league != null) {
			if( LeagueTitle != null ) {
				LeagueTitle.text = Lang.GetString(league.nameKey);
			}
			
			if( LeagueDesc != null ) {
				LeagueDesc.text = Lang.GetString(league.descKey);
			}
			
			if(LeagueImage != null) {
				LeagueImage.SetPath(league.sideImage);
			}
			
			if(TimeRemainingCountdown != null) {
				TimeRemainingCountdown.SetEndTime(GameManager.instance.profile.GetLeagueEndTime());
			}
			
			if(StreakHolder != null) {
				int streak = GameManager.instance.profile.LeagueStreak;
				int bestStreak = GameManager.instance.profile.BestLeagueStreak;

				// The streak section is hidden only when both the current and the best streak are
				// zero.
				if(streak != 0 || bestStreak != 0) {
					StreakHolder.SetActive(true);
			
					if(StreakText != null) {
						StreakText.text = Lang.GetString("LeagueStreak", new Dictionary<string, string> { { "streak", StringUtils.AddCommasToNumber(streak) } });
					}

					if(BestStreakText != null) {
						BestStreakText.text = Lang.GetString("BestLeagueStreak", new Dictionary<string, string> { { "streak", StringUtils.AddCommasToNumber(bestStreak) } });
					}
				} else {
					StreakHolder.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Ranks follow list order, so the sort in the success handler decides them. Each row and
	/// separator gets a nine-digit zero-padded name from one shared counter, for example
	/// "000000004", so the alphabetical order of the children matches creation order.
	/// </summary>
	private void DrawPlayers() {
		drawn = true;

		List<LeagueRewardTemplate> rewards = GetRewards();
		LeagueRewardTemplate previousReward = null;

		int leagueGOIndex = 0;
		int cellIndex = 0;
		int rank = 0;

		foreach(PlayerTournamentTO item in this.players) {

			bool isPlayer = item.clide == GameManager.instance.profile.clide;

			rank++;
			LeagueRewardTemplate reward = null;

			// A separator is inserted whenever a scored player's reward differs from the previous
			// row's. Because previousReward starts null, the first scored row gets one only if its
			// rank earns a reward.
			if(item.score > 0) {
				// look up the league prize for this position, and render a separator item if needed
				reward = LeagueHelper.GetRewardForRank(rank, rewards);
			
				// create a separator GO if this reward differs from the previous row's.
				if(reward != previousReward) {
					GameObject go = NGUITools.AddChild(this.leaderboardTable.gameObject, separatorPrefab);
					go.name = (leagueGOIndex++).ToString("D9");

					LeagueLeaderboardSeparator sep = go.GetComponent<LeagueLeaderboardSeparator>();
					sep.SetReward(reward);
				}

			} else {
				// Unscored rows keep a null reward, so the unranked separator appears when the row
				// before had a reward or when this is the very first row.
				if( reward != previousReward || rank == 1) {
					GameObject go = NGUITools.AddChild(this.leaderboardTable.gameObject, separatorPrefab);
					go.name = (leagueGOIndex++).ToString("D9");

					LeagueLeaderboardSeparator sep = go.GetComponent<LeagueLeaderboardSeparator>();
					sep.SetReward(null);
					sep.SetNameOverride(Lang.GetString("leagueFinishedUnrankedSeparator"));
				}
			}


			GameObject item_go = NGUITools.AddChild(this.leaderboardTable.gameObject, roomItemPrefab);
			item_go.name = (leagueGOIndex++).ToString("D9");

			LeagueLeaderboardItem item_comp = item_go.GetComponent<LeagueLeaderboardItem>();

			// cellIndex counts only player rows, so separators do not break the alternation of row
			// backgrounds.
			CellBackgroundAlternater alternate = item_comp.GetComponent<CellBackgroundAlternater>();
			if(alternate != null) {
				alternate.SetListIndex(cellIndex++);
			}

			item_comp.SetProfile(item, rank, isPlayer);
			
			previousReward = reward;
		}
					
		leaderboardTable.Reposition();
		

		loadingSpinner.SetActive(false);
	}

	/// <summary>
	/// Collects the league rewards for the current league id, so league must be set before this
	/// runs.
	/// </summary>
	private List<LeagueRewardTemplate> GetRewards() {
		List<LeagueRewardTemplate> relevantRewards = new List<LeagueRewardTemplate>();
		foreach(LeagueRewardTemplate reward in GameManager.instance.gameConfig.leagueRewards) {
			if(reward.leagueId == league.id) {
				relevantRewards.Add(reward);
			}
		}
		return relevantRewards;
	}
	
	/// <summary>
	/// The league given here may be replaced when the server reply names a league found in the
	/// config.
	/// </summary>
	public static void Show(LeagueTemplate league) {
		string path = "UI/LeagueLeaderboard";
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(path);
		if(panel != null) {
			LeagueLeaderboard leaderboard = panel.GetComponent<LeagueLeaderboard>();
			if(leaderboard != null) {
				leaderboard.league = league;
				leaderboard.PopulateLeagueDetails();
			}
		}
	}

	private void BattleClicked() {
		GameManager.instance.Triggers.ShowPrompt("leaguesSlide", null);
	}
}

public class LeagueLeaderboardItem : MonoBehaviour {
	
	public LeagueLeaderboardSubItem highlightItem;
	public LeagueLeaderboardSubItem regularItem;
	
	void Start() {

	}

	void Update() {

	}

	/// <summary>
	/// Exactly one of the two sub-items is active: the highlighted one for the current user and the
	/// regular one otherwise.
	/// </summary>
	public void SetProfile(PlayerTournamentTO profile, int rank, bool isPlayer) {
		if(isPlayer) {
			highlightItem.gameObject.SetActive(true);
			regularItem.gameObject.SetActive(false);
			highlightItem.SetProfile(profile, rank);
		} else {
			regularItem.gameObject.SetActive(true);
			highlightItem.gameObject.SetActive(false);
			regularItem.SetProfile(profile, rank);
		}

	}
}

public class LeagueLeaderboardSeparator : MonoBehaviour {
	public UILabel NameLabel;
	public CurrencyLabelSymbol Currency1;
	public CurrencyLabelSymbol Currency2;
	private string overrideName = null;

	void Awake() {
		
	}

	/// <summary>
	/// The override persists, so a later SetReward call shows it instead of the reward's own name.
	/// </summary>
	public void SetNameOverride(string name) {
		this.overrideName = name;
		if(NameLabel != null && overrideName != null) {
			UIUtils.SetActiveIfExists(NameLabel, true);
			NameLabel.text = overrideName;
		}
	}

	/// <summary>
	/// Both currency slots are hidden first, then filled from nonzero amounts in the order Gas,
	/// Gold, Premium, Solid, Liquid, and at most two are shown. Example: gold 500, premium 10 and
	/// solid 200 show gold in Currency1 and premium in Currency2, and solid is dropped. With a null
	/// reward, the name shows only if an override exists.
	/// </summary>
	public void SetReward(LeagueRewardTemplate reward) {
		if(reward != null) {
			if(NameLabel != null) {
				if(overrideName != null) {
					NameLabel.text = overrideName;
				} else if(!String.IsNullOrEmpty(reward.rewardNameKey)) {
					NameLabel.text = Lang.GetString(reward.rewardNameKey);
				} else {
					NameLabel.text = String.Empty;
				}
			}
			
			if(Currency1 != null) {
				Currency1.gameObject.SetActive(false);
			}

			if(Currency2 != null) {
				Currency2.gameObject.SetActive(false);
			}

			CurrencyLabelSymbol nextCurrencySymbol = Currency1;
			nextCurrencySymbol = SetCurrencyReward(reward.rewardGas, ResourceTypes.Gas, nextCurrencySymbol);
			nextCurrencySymbol = SetCurrencyReward(reward.rewardGold, ResourceTypes.Gold, nextCurrencySymbol);
			nextCurrencySymbol = SetCurrencyReward(reward.rewardPremium, ResourceTypes.Premium, nextCurrencySymbol);
			nextCurrencySymbol = SetCurrencyReward(reward.rewardSolid, ResourceTypes.Solid, nextCurrencySymbol);
			nextCurrencySymbol = SetCurrencyReward(reward.rewardLiquid, ResourceTypes.Liquid, nextCurrencySymbol);
		} else {
			if(overrideName != null) {
				NameLabel.text = overrideName;
				UIUtils.SetActiveIfExists(NameLabel, true);
			} else {
				UIUtils.SetActiveIfExists(NameLabel, false);
			}

			UIUtils.SetActiveIfExists(Currency1, false);
			UIUtils.SetActiveIfExists(Currency2, false);
		}
	}
	
	/// <summary>
	/// Returns the slot for the next currency: Currency2 after filling Currency1, null after
	/// filling Currency2, or the same slot when nothing was filled because the amount is zero or no
	/// slot is left.
	/// </summary>
	private CurrencyLabelSymbol SetCurrencyReward(int rewardAmount, ResourceTypes rewardType, CurrencyLabelSymbol currencyLabel) {
		if(rewardAmount != 0 && currencyLabel != null) {			
			currencyLabel.gameObject.SetActive(true);
			currencyLabel.SetCost(new Cost(rewardAmount, rewardType));
			if(currencyLabel == Currency1) {
				return Currency2;
			} else {
				return null;
			}
		}
		return currencyLabel;
	}
}




public class LeagueLeaderboardSubItem : MonoBehaviour {
	public string clide;
	public UILabel NameLabel;
	public UILabel ScoreLabel;
	public UILabel RankLabel;
	public UILabel ClanNameLabel;
	public PlayerLevelSymbol LevelLabel;
	public LeaderboardMoreInfoButtonSymbol ContextButton;
	
	void Start() {
		
	}
	
	void Update() {	
		
	}
	
	/// <summary>
	/// Stores the player's id and fills whichever labels are assigned; the rank comes from the
	/// caller rather than from the profile.
	/// </summary>
	public void SetProfile(PlayerTournamentTO profile, int rank) {
		this.clide = profile.clide;
		if( NameLabel != null ) {
			NameLabel.text = profile.username;
		}
		
		if (ScoreLabel != null) {
			ScoreLabel.text = String.Empty + profile.score;
		}
		
		if(RankLabel != null) {
			RankLabel.text = String.Empty + rank;
		}
		
		if(ClanNameLabel != null) {
			ClanNameLabel.text = profile.clanName;
		}
		
		if(LevelLabel) {
			LevelLabel.SetXpLevel(profile.level);
		}
		
		if(ContextButton != null) {
			ContextButton.SetUser(profile.clide, profile.username);
		}
	}
}
