/*
 * Runs the flow from a find-battle request to a PvP match. StartFindBattle creates a throwaway
 * GameObject holding this component, stores the callbacks and collectable id, and calls Begin.
 * Begin checks config refresh, PvP unlock, onboarding state, the search feature and the battle
 * cost, then goes through shield confirmation and a troop check. DoOpenBattle starts a transition
 * coroutine and a players-to-attack request side by side; the response sets otherPlayer or failed,
 * which the coroutine polls before starting the battle. Ended destroys the helper's GameObject
 * once the flow is over, and the static helpers update next-battle buttons and start single-player
 * nodes behind the same troop check.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleHelper : MonoBehaviour
{
	/// <summary>
	/// Profile passed to StartFindBattle and used for the battle cost and payment check, while
	/// other steps read GameManager's profile.
	/// </summary>
	private UserProfile UserProfile;

	/// <summary>
	/// Optional collectable requirement: it changes the cost lookup, is tracked in analytics, is
	/// passed to the payment and is carried into the battle start data.
	/// </summary>
	private string CollectableId;

	private Action OnFailed;

	private Action OnReqsPassed;

	private Action OnReqsCancelled;

	private string territoryNodeId;

	/// <summary>
	/// Chosen opponent, set by the players-to-attack response and polled together with failed by
	/// WaitForTransitionAndLoad.
	/// </summary>
	private PlayerRivalTO otherPlayer;

	/// <summary>
	/// Set when no opponent is available so that the waiting coroutine stops and plays the
	/// transition out.
	/// </summary>
	private bool failed;

	public void Begin()
	{
		UserProfile profile = GameManager.instance.profile;
		GameConfig gameConfig = GameManager.instance.gameConfig;
		// When RefreshGameConfigDiff returns true, the flow ends here without a battle.
		if (GameManager.instance.RefreshGameConfigDiff(true))
		{
			Ended();
		}
		else
		{
			bool flag = CanDoPvpIncludingFake(profile, gameConfig);
			if (!flag)
			{
				// PvP is locked, so the player is told which node must be unlocked first, as long
				// as the fake PvP node exists.
				NodeTemplate nodeTemplate = gameConfig.GetNodeTemplate(gameConfig.globalSettings.fakePvpNode);
				if (nodeTemplate != null)
				{
					string localName = NodeTemplateHelper.GetLocalName(nodeTemplate);
					string @string = Lang.GetString("NotUnlockedLong", new Dictionary<string, string>
					{
						{
							"node",
							localName
						}
					});
					BasicDialog.Show(@string, Lang.GetString("CONTINUE"));
				}
				Ended();
			}
			else
			{
				NodeProgress nodeProgress = profile.NodeProgression.GetNodeProgress(gameConfig.globalSettings.fakePvpNode);
				bool flag2 = nodeProgress != null && nodeProgress.completed;
				// The fake PvP node is startable but not completed, so the onboarding battle runs
				// behind the troop check instead of a real search.
				if (!flag2)
				{
					DoActionIfHasAdequateTroops(profile, StartFakePvpBattleForOnboarding);
					Ended();
				}
				else if (FeatureEnabledRequirment.CheckAndShowDialog(Features.SEARCH))
				{
					// A true result from the search feature check ends the flow.
					Ended();
				}
				else
				{
					// The cost comes from the stored profile and collectable id; it is checked
					// through RequirementNotMetDialog here and paid later by PayForBattleCommand.
					Cost battleCost = BattleCostAlgorithm.GetBattleCost(UserProfile, CollectableId);
					if (!string.IsNullOrEmpty(CollectableId))
					{
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						dictionary[Analytics.COLLECTION_SEARCH_COST_PARAM] = battleCost.amount;
						Analytics.TrackEvent(Analytics.COLLECTION_SEARCH_EVENT, dictionary);
					}
					TimeSpan remaining = GameManager.instance.profile.GetShieldRemaining();
					// The delegate shows the shield panel when any shield time remains (zero
					// included) and the profile wants the notice, and the battle proceeds only on
					// yes; otherwise it proceeds at once. CancelOpenBattle is passed as the last
					// callback.
					RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanPayCost(UserProfile, battleCost, true, PurchaseAnalyticContext.FindBattle, null), null, null, delegate
					{
						if (remaining.CompareTo(TimeSpan.Zero) >= 0 && UserProfile.ShouldShowShieldInfo())
						{
							ShieldAreYouSurePanel.CreateAndAddToRoot().yesClicked += OnBattleConfirmed;
						}
						else
						{
							OnBattleConfirmed();
						}
					}, CancelOpenBattle);
				}
			}
		}
	}

	/// <summary>
	/// A second troop check runs before searching; a shortfall leads to CancelOpenBattle unless the
	/// player goes ahead from the dialog or the top-up panel.
	/// </summary>
	private void OnBattleConfirmed()
	{
		DoActionIfHasAdequateTroops(GameManager.instance.profile, DoOpenBattle, CancelOpenBattle);
	}

	private void CancelOpenBattle()
	{
		if (OnReqsCancelled != null)
		{
			OnReqsCancelled();
		}
	}

	private void DoOpenBattle()
	{
		if (OnReqsPassed != null)
		{
			OnReqsPassed();
		}
		Analytics.TrackEvent("PVP.Opened", GetAnalyticParams());
		AnalyticsTimer.Start("Perf.PlayerToAttack");
		// The coroutine and the network request start together; the coroutine waits for both the
		// transition and the search result.
		StartCoroutine(WaitForTransitionAndLoad());
		PlayersToAttack playersToAttack = new PlayersToAttack(territoryNodeId);
		playersToAttack.onSuccess = onFindPlayersToAttackSuccess;
		playersToAttack.onError = onFindPlayersToAttackError;
		playersToAttack.execute();
	}

	private void onFindPlayersToAttackSuccess(BaseResp response)
	{
		RespPlayersToAttack respPlayersToAttack = response.respPlayersToAttack;
		continueToAttackPlayers(respPlayersToAttack.otherPlayers);
	}

	private void continueToAttackPlayers(List<PlayerRivalTO> otherPlayers)
	{
		if (otherPlayers.Count > 0)
		{
			System.Random random = new System.Random();
			// One rival is picked at random, and the clide of every other rival goes to the
			// payment along with the collectable id: four rivals give one opponent and three ids.
			otherPlayer = otherPlayers[random.Next(otherPlayers.Count)];
			List<string> list = new List<string>();
			foreach (PlayerRivalTO otherPlayer in otherPlayers)
			{
				if (otherPlayer != this.otherPlayer)
				{
					list.Add(otherPlayer.playerState.profile.clide);
				}
			}
			PayForBattleCommand payForBattleCommand = new PayForBattleCommand();
			payForBattleCommand.PayForBattle(GameManager.instance.profile, CollectableId, list);
			payForBattleCommand.execute();
		}
		else
		{
			Analytics.TrackEvent(Analytics.PVP_NO_PLAYER_TO_ATTACK_EVENT, GetAnalyticParams());
			Logger.DebugCh("battle", "Could not find any players to attack");
			// failed releases the waiting coroutine, which then transitions back out.
			failed = true;
			BasicDialog.Show(Lang.GetString("NoPlayersToAttack"), Lang.GetString("NoPlayersToAttackContinueButton"), OnFailedDialogClose);
		}
	}

	/// <summary>
	/// Waits for the ToBamboo transition and then for the search outcome. The !this checks stop the
	/// coroutine if the helper was destroyed while it waited.
	/// </summary>
	private IEnumerator WaitForTransitionAndLoad()
	{
		TransitionManager transitionManager = GameManager.instance.AppInitializer.TransitionManager;
		transitionManager.ToBamboo();
		while (transitionManager.IsPlaying())
		{
			yield return null;
		}
		if (!this)
		{
			yield break;
		}
		while (otherPlayer == null && !failed)
		{
			yield return null;
		}
		if (!this)
		{
			yield break;
		}
		if (otherPlayer != null && otherPlayer.playerState != null)
		{
			bool ghost = otherPlayer.ghost;
			// The battle starts from the rival's player state and the player's profile TO, marked
			// as a snapshot and carrying the ghost flag and the territory node.
			StartBattleData startBattleData = new StartBattleData(otherPlayer.playerState, GameManager.instance.profile.CreateTO());
			startBattleData.collectionId = CollectableId;
			startBattleData.territoryNodeId = territoryNodeId;
			startBattleData.SetDataFromRivalData(otherPlayer);
			startBattleData.isSnapshot = true;
			startBattleData.isGhost = ghost;
			GameManager.instance.startBattle(startBattleData);
			Ended();
		}
		else
		{
			transitionManager.TransitionOut();
		}
	}

	private void onFindPlayersToAttackError(BaseResp response)
	{
		// A failed search restarts the game with a matchmaking error code.
		GameManager.instance.RestartDueToError("Find players to attack error", false, ErrorCodeDetails.CreateDetails(ErrorCode.MATCH_MAKING_ERROR));
	}

	private void OnFailedDialogClose(bool clickedOk)
	{
		if (OnFailed != null)
		{
			OnFailed();
		}
		Ended();
	}

	private void Ended()
	{
		// The bool check skips Destroy when the component has already been destroyed.
		if ((bool)this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void StartFakePvpBattleForOnboarding()
	{
		// Starts the configured fake PvP node as the onboarding battle; an empty or unknown node
		// id is logged as a config error instead.
		string fakePvpNode = GameManager.instance.gameConfig.globalSettings.fakePvpNode;
		NodeTemplate nodeTemplate = null;
		if (!string.IsNullOrEmpty(fakePvpNode))
		{
			nodeTemplate = GameManager.instance.gameConfig.GetNodeTemplate(fakePvpNode);
		}
		if (nodeTemplate != null)
		{
			NodeTemplateHelper.CreateNode(nodeTemplate).StartNode(GameManager.instance.profile, false);
		}
		else
		{
			Logger.Error(ErrorCode.CMS_ERROR, "Need to start fake pvp battle but node id in global settings can't be found: " + fakePvpNode);
		}
	}

	public static void StartFindBattle(UserProfile userProfile, string requiredCollectableId = null, string territoryNodeId = null, System.Action OnFailCallback = null, System.Action CancelCallback = null, System.Action RequirementsPassedCallback = null)
	{
		// The territory node is stored on both the profile and the helper. The callbacks fire on
		// search failure, cancellation and passed requirements.
		userProfile.TerritoryNodeSelection = territoryNodeId;
		GameObject gameObject = new GameObject("battleHelper");
		BattleHelper battleHelper = gameObject.AddComponent<BattleHelper>();
		battleHelper.UserProfile = userProfile;
		battleHelper.CollectableId = requiredCollectableId;
		battleHelper.OnFailed = OnFailCallback;
		battleHelper.OnReqsPassed = RequirementsPassedCallback;
		battleHelper.OnReqsCancelled = CancelCallback;
		battleHelper.territoryNodeId = territoryNodeId;
		battleHelper.Begin();
	}

	public static void UpdateNextBattleButton(UIButton button, UILabel label, UserProfile userProfile, string requiredCollectableId, string text)
	{
		Cost battleCost = BattleCostAlgorithm.GetBattleCost(userProfile, requiredCollectableId);
		UpdateNextButton(button, label, userProfile, battleCost, text);
	}

	public static void UpdateNextBattleButton(CurrencyButtonSymbol button, UserProfile userProfile, string requiredCollectableId = null, string text = null)
	{
		Cost battleCost = BattleCostAlgorithm.GetBattleCost(userProfile, requiredCollectableId);
		UpdateNextButton(button, userProfile, battleCost, text);
	}

	public static bool CanDoPvpIncludingFake(UserProfile userProfile, GameConfig gameConfig)
	{
		string fakePvpNode = gameConfig.globalSettings.fakePvpNode;
		NodeProgress nodeProgress = userProfile.NodeProgression.GetNodeProgress(fakePvpNode);
		NodeTemplate nodeTemplate = gameConfig.GetNodeTemplate(fakePvpNode);
		// PvP counts as available once the fake PvP node is completed or can be started from the
		// current progression.
		return (nodeProgress != null && nodeProgress.completed) || NodeTemplateHelper.CanStartNode(nodeTemplate, userProfile.NodeProgression);
	}

	public static void UpdateNextButton(UIButton button, UILabel label, UserProfile userProfile, Cost battleCost, string text)
	{
		if (text == null)
		{
			text = Lang.GetString("BattleHelperNextButtonDefaultTest");
		}
		// The text is followed by the cost in brackets: a cost of 50 appends " (50 " plus the
		// localized resource name and ")".
		label.text = text + " (" + battleCost.amount + " " + ResourceTypesUtil.GetLocalizedResourceName(battleCost.resource) + ")";
	}

	private static void UpdateNextButton(CurrencyButtonSymbol button, UserProfile userProfile, Cost battleCost, string text)
	{
		if (text == null)
		{
			text = Lang.GetString("BattleHelperNextButtonDefaultTest");
		}
		// The button is disabled while PvP is still locked.
		bool enabled = CanDoPvpIncludingFake(userProfile, GameManager.instance.gameConfig);
		button.SetEnabled(enabled);
		button.SetText(text, false);
		button.SetCostUnchecked(battleCost);
	}

	public static void StartBattleNode(string nodeId, UserProfile profile, bool skipTroopCheck = false, bool returnToCanvas = false)
	{
		// skipTroopCheck starts the node at once; otherwise it starts only once
		// DoActionIfHasAdequateTroops lets the action run.
		if (skipTroopCheck)
		{
			DoStartBattleNode(nodeId, profile, returnToCanvas);
		}
		else
		{
			DoActionIfHasAdequateTroops(profile, delegate
			{
				DoStartBattleNode(nodeId, profile, returnToCanvas);
			});
		}
	}

	private static void DoStartBattleNode(string nodeId, UserProfile profile, bool returnToCanvas)
	{
		NodeTemplate nodeTemplate = GameManager.instance.gameConfig.GetNodeTemplate(nodeId);
		if (nodeTemplate == null)
		{
			Logger.Error(ErrorCode.CMS_ERROR, "Node not found: " + nodeId);
		}
		else
		{
			NodeTemplateHelper.CreateNode(nodeTemplate).StartNode(profile, returnToCanvas);
		}
	}

	private static Dictionary<string, object> GetAnalyticParams()
	{
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		UserProfile profile = GameManager.instance.profile;
		if (profile != null)
		{
			// Honour is sent as a string value.
			dictionary["player_honor"] = string.Empty + profile.honour;
		}
		return dictionary;
	}

	public static void DoActionIfHasAdequateTroops(UserProfile profile, Action action, Action cancelCallback = null)
	{
		// The action runs at once when troops plus selected available heroes reach
		// recommendedTroopsForBattle: 18 troops and 2 heroes pass a threshold of 20. Below that,
		// the top-up panel gets both callbacks when that feature is on; otherwise a dialog lets
		// the player go ahead anyway or cancel.
		if (profile.GetTroopCount() + profile.GetSelectedHeroesAvailableForBattle().Count >= GameManager.instance.gameConfig.globalSettings.recommendedTroopsForBattle)
		{
			if (action != null)
			{
				action();
			}
		}
		else if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TopUpTroops))
		{
			TopUpTroopsPanel.AddToRootUI(action, cancelCallback);
		}
		else
		{
			string @string = Lang.GetString("NotEnoughTroopsForBattle");
			string string2 = Lang.GetString("NotEnoughTroopsForBattleOk");
			string string3 = Lang.GetString("NotEnoughTroopsForBattleCancel");
			BasicDialog.Show(@string, string2, string3, delegate(bool clickedOk)
			{
				if (clickedOk)
				{
					if (action != null)
					{
						action();
					}
				}
				else if (cancelCallback != null)
				{
					cancelCallback();
				}
			});
		}
	}
}
