using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;


public class BattleHUD : BaseWorldComponent {

	// 
	// Properties
	// 

	public GameObject honorChangesGo;

	public UILabel lblHonorWin;

	public UILabel lblHonorLose;

	public StarsEarnedViewComp starsComp;
	public CurrencyBarSymbol LiquidBar;
    public CurrencyBarSymbol SolidBar;

    public CurrencyLabelSymbol LiquidStolenSymb;
    public CurrencyLabelSymbol SolidStolenSymb;
		
	public CurrencyButtonSymbol NextButton;

	public UILabel lblTimeMessage;

	public UILabel lblClock;

	public GameObject lblComplete;

	public GameObject HonorSectionGO;
	public UILabel lblDefenderName;
	public UILabel lblDefenderClanName;
	public PlayerLevelSymbol lblDefenderLevel;

	public GameObject btnDone;
	public UILabel lblOpponentName;

	BattleManager battleManager;
	BattleState battleState;

	public UILabel lblCollectable;
	public UILabel honorTextLabel;

	public GameObject WarRivalGO;

	//
	// This list contains all of the development hud buttons that you only want to show in the editor or on 
	// development builds, but not on the live environment, since the still exist and can be pressed in the HUD
	//
	public List<GameObject> ButtonsHiddenOnProd;

	public UILabel DebugTextHiddenOnProd;

	public GameObject WarPointsSectionGO;

	public ScaleToFitUISprite WarPointsSprite;

	public UILabel lblWarPointsWin;

	public UILabel lblWarPointsLose;

	public UILabel lblWarPointsBonus;

	public GameObject WarPointsBonusSprite;

	public CurrencyLabelSymbol SkillXpBar;

	public GameObject SkillXpSectionGO;

	//
	// These GameObjects are used to dynamically layout the 3 sections of the top left game panel
	//
	public GameObject[] SlotLayoutMarkers; 

	private int lastTotalAmountStolen = -1;
	private float lastDestructionPercent100 = -1.0f;
	
	// 
	// Private functions
	// 
	// Generally the events are called in this order: Awake, Start, Update, FixedUpdate, LateUpdate.
	// For each event type (eg Awake), they are called on every MonoBehaviour before the next one 
	// (eg Start) is called.
	

	private void UpdateTopLeftPanelPositions()
	{
		//
		// Now figure out the slot index of the visible panels
		//
		int currentSlotIndex = 0;

			
		// -1 marks a hidden section; visible sections take consecutive slots in the fixed order
		// honour, skill XP, war points, so with honour hidden and the other two shown they get
		// slots 0 and 1.
		int slotIndexHonor = -1;
		int slotIndexSkillXp = -1;
		int slotIndexWarPoints = -1;

		if (HonorSectionGO != null && HonorSectionGO.activeSelf)
		{
			slotIndexHonor = currentSlotIndex++;
		}

		if (SkillXpSectionGO != null && SkillXpSectionGO.activeSelf)
		{
			slotIndexSkillXp = currentSlotIndex++;
		}

		if (
			WarPointsSectionGO != null &&
			WarPointsSectionGO.activeSelf
		)
		{
			slotIndexWarPoints = currentSlotIndex++;
		}

		UpdateSectionGoPosition(HonorSectionGO, slotIndexHonor);
		UpdateSectionGoPosition(SkillXpSectionGO, slotIndexSkillXp);
		UpdateSectionGoPosition(WarPointsSectionGO, slotIndexWarPoints);
	}

	private void UpdateSectionGoPosition(GameObject sectionGO, int slotIndex)
	{
		if (sectionGO != null)
		{
			GameObject markerGO = GetSlotLayoutMarkerGO(slotIndex);

			if (markerGO != null)
			{
				sectionGO.transform.position = markerGO.transform.position;
			}
		}
	}

	private GameObject GetSlotLayoutMarkerGO(int slotIndex)
	{
		GameObject markerGO = null;

		// Out-of-range values are rejected; hidden sections pass -1 and are left alone.
		if (slotIndex >= 0 && slotIndex < SlotLayoutMarkers.Length)
		{
			markerGO = SlotLayoutMarkers[slotIndex];
		}

		return markerGO;
	}


	void Awake()
	{
		battleManager = GetBattleManager();
	}


	// Use this for initialization
	void Start()
	{
		if( battleManager == null )
		{
			return;
		}

		UserProfile profile = getWorld().ownersProfile;

		if	( profile != null )
		{
			lblOpponentName.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours( profile );
		}

		{
			battleState = battleManager.GetState();
			updateMusicFromState();
		}
		// Runs once the intro prompt finishes, or straight away when there is none. It picks the
		// navigation context: battle complete when no troops can be deployed, otherwise the story
		// or war battle context.
		System.Action afterTimeMessage = () =>
		{
			if( battleManager.GetNumDeployableTroops( true ) <= 0 )
			{
				GameManager.instance.navigation.SetContext( StateContext.BattleComplete );
			}
			else
			{
				// This is a special case for the PVE context; we need to know what node was selected in
				// order to implement the correct behaviour for the back to map button. It might be worth
				// storing this selectNodeId in the future so we could do something similar for the PVP exit button 
				// for instance.
				if( battleManager.IsPVE() )
				{
					GameManager.instance.navigation.SetContext( StateContext.StoryModeBattle, battleManager.GetBattleNode().nodeTemplate.id );
				}
				else
				{
					GameManager.instance.navigation.SetContext( StateContext.StoryModeWarBattle );
				}		
			}
		};
		UpdateResources(false);
		UpdateDestructionPercent(0.0f);
		starsComp.SetStars(0);
		
		lblDefenderName.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours( getWorld().ownersProfile );
		lblDefenderClanName.text = getWorld().ownersProfile.GetClanName();

		lblDefenderLevel.SetXpLevel( getWorld().ownersProfile.Level.Level );
		UpdateHonorChangeText();

		btnDone.GetComponentInChildren<UILabel>().text = Lang.GetString("BattleHudBackText");

		lblTimeMessage.text = Lang.GetString("BattleStarts");

		UpdateNextButton();
		UpdateCollectableLabel();

		bool handlePromptComp= false;
		if( battleManager.IsPVE() )
		{
			//Hide honour on pve battles.
			UIUtils.SetActiveIfExists(honorChangesGo, false);
			UIUtils.SetActiveIfExists(WarPointsSectionGO, false);
			UIUtils.SetActiveIfExists(honorTextLabel, false);
			UIUtils.SetActiveIfExists(lblDefenderLevel, false);

			UIUtils.SetActiveIfExists( HonorSectionGO, false );

			UIUtils.SetActiveIfExists( SkillXpBar, false );
		

			// See if we need to do an into prompt
			{
				BattleNode battleNode = getWorld().battleNode;

				if( battleNode != null )
				{
					if( string.IsNullOrEmpty( battleNode.nodeTemplate.introPrompts ) == false )
					{
						handlePromptComp = true;
						BattleNode.PickRandomPrompt( battleNode.nodeTemplate.introPrompts, afterTimeMessage );
					}
				}
			}
		}
		else
		{
			UpdateWarPointsText();
		}
		// When an intro prompt was shown, afterTimeMessage runs as its callback instead, so the
		// context is never set twice.
		if( handlePromptComp == false )
		{
			afterTimeMessage();
		}

		WarRivalGO.SetActive( battleManager.IsWarRivals() );

		// Moved config of buttons visibility to HUD so that here we simply go and set these GOs to active on building system
		bool shouldShowDevButtons = GameManager.instance.IsDebugUser();

		ButtonsHiddenOnProd.ForEach ( (GameObject go) => {
			go.SetActive( shouldShowDevButtons);
		});

		DebugTextHiddenOnProd.gameObject.SetActive(shouldShowDevButtons);
		// setup debug text to show out what is being made
		{
			
			DebugTextHiddenOnProd.text = getWorld().battleDebugInfo;
		}

		// PVE battles hide the clock and the time message.
		if( battleManager.IsPVE() )
		{
			lblTimeMessage.gameObject.SetActive(false);
			lblClock.gameObject.SetActive(false);
		}
		
		// Subscribed after the rest of the setup so OnSiegeStarted finds the HUD fully
		// initialised.
		battleManager.onSiegeModeStarted += OnSiegeStarted;

		UpdateSkillXp();

		// Must run after every section visibility has been decided above, including the skill XP
		// and war points updates.
		UpdateTopLeftPanelPositions();
	}

	private void UpdateCollectableLabel()
	{
		if (!lblCollectable)
			return;

		lblCollectable.text = string.Empty;
		
		RewardedCollectable collectable = battleManager.GetOutcome().stolenCollectable;

		if(collectable != null && collectable.collectable != null)
		{
			if (collectable.stolen || getWorld().forcedCollectionId != null)
			{
				lblCollectable.text = Lang.GetString("BattleHudStealableCollectible") + " " + GameConfigHelper.GetLocalName(collectable.collectable);
			}
		}
	}
	
	private void UpdateHonorChangeText()
	{
		double honourGain = battleManager.GetHonourGain();
		// The loss is negated before display, so the label shows the honour loss with its sign
		// flipped.
		double honourLoss = -battleManager.GetHonourLoss();

		lblHonorWin.text = Math.Round(honourGain).ToString();
		lblHonorLose.text = Math.Round(honourLoss).ToString();
	}

	private void UpdateWarPointsText()
	{
		double warPointsGain = battleManager.GetWarPointsGain();
		int warPointsBonus = battleManager.GetWarPointsBonus();
		double warPointsLoss = battleManager.GetWarPointsLoss();
		string warIconSprite = battleManager.GetWarIconSprite();

		// The section stays visible only when war points are enabled, a gain or loss is non-zero
		// and an icon sprite name exists; every other path falls through and hides it.
		if (battleManager.ShouldShowWarPoints())
		{
			if (warPointsGain != 0.0 || warPointsLoss != 0.0)
			{
				if (!String.IsNullOrEmpty(warIconSprite))
				{
					UIUtils.SetActiveIfExists(WarPointsSectionGO, true);

					string warWinText = Math.Round(warPointsGain).ToString();

					if (lblWarPointsBonus)
					{
						bool showBonusSprite = true;

						if (warPointsBonus > 0)
						{
							lblWarPointsBonus.text = "+" + warPointsBonus;
						}
						else if (warPointsBonus < 0)
						{
							// The sign is written out explicitly, so a bonus of -5 shows "-5" and
							// 5 shows "+5"; a zero bonus hides both the label and its sprite.
							lblWarPointsBonus.text =  "-" + Math.Abs(warPointsBonus);
						}
						else
						{
							lblWarPointsBonus.text = string.Empty;
							showBonusSprite = false;
						}

						lblWarPointsBonus.gameObject.SetActive(showBonusSprite);

						if(WarPointsBonusSprite != null)
						{
							WarPointsBonusSprite.SetActive(showBonusSprite);
						}
					}

					lblWarPointsWin.text = warWinText;
					// The loss is shown as a magnitude, so -12.4 appears as "12".
					lblWarPointsLose.text = Math.Round(Math.Abs(warPointsLoss)).ToString();

					if (WarPointsSprite)
					{
						WarPointsSprite.SetSprite(warIconSprite);
					}

					return;
				}
			}
		}

		UIUtils.SetActiveIfExists(WarPointsSectionGO, false);
	}

	private void UpdateSkillXp()
	{
		UserSkillPoints skillPointsInfo = GameManager.instance.profile.SkillPoints;
		bool isSkillXpOn = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP);

		if 
		(
			isSkillXpOn &&
			skillPointsInfo.DoesPlayerOwnKamiTree()
		)
		{
			UIUtils.SetActiveIfExists (SkillXpSectionGO, true);

			BattleOutcome battleOutcome = battleManager.GetOutcome();

			if (
				battleOutcome != null &&
				SkillXpBar != null
			)
			{
				bool canEarnMoreSkillPoints = skillPointsInfo.CanEarnMoreSkillPoints();
				
				if( canEarnMoreSkillPoints )
				{
					// Shows the most skill XP this battle could award, or "0" once the player has
					// reached the cap.
					SkillXpBar.SetOverrideText (battleOutcome.attackerMaximumSkillXpGain.ToString()); 
				}
				else
				{
					// Override the text to zero so that when the exp cap is reached the players know
					// that they can't earn more Xp by lookign at the maximum amount of exp earnable label (ie zero)
					SkillXpBar.SetOverrideText ("0"); 
				}
			}
		}
		else
		{
			UIUtils.SetActiveIfExists (SkillXpSectionGO, false);
		}
	}
	
	// Update is called once per frame
	public void Update()
	{
		if (battleManager == null)
		{
			return;
		}
		
		// State changes are found by polling each frame; music, the retreat label and the done
		// button are driven only from these transitions.
		if (battleState != battleManager.GetState())
		{
			battleState = battleManager.GetState();
			updateMusicFromState();
			if(battleState == BattleState.BattleState_Battle)
			{
				OnBattleStarted();
			}
			else if(battleState == BattleState.BattleState_PostBattle)
			{
				OnBattleFinished();
			}
		}

		if( battleState == BattleState.BattleState_PostBattle )
		{
			float battleFinishedDelay = GetPostBattleDisplayDelay();

			// postBattleTime only grows while it is at or below the delay, so DisplayPostBattleHUD
			// runs exactly once when the delay is first crossed.
			if (postBattleTime <= battleFinishedDelay)
			{
				postBattleTime += Time.deltaTime;
				
				if (postBattleTime > battleFinishedDelay)
				{
					DisplayPostBattleHUD();
				}
			}
		}
		else
		{
			lblClock.text = DateUtils.CreateFriendlyTimeSpanString(new System.TimeSpan( 0, 0, (int)battleManager.GetTimer()));
			// Destruction is not read during PreBattle; the label keeps the 0% set in Start.
			if((int)battleState != (int)BattleState.BattleState_PreBattle)
			{
				float destructionPercent100 = battleManager.GetPercentageComplete100();

				// The label and stars are rebuilt only when the percentage changes.
				// lastDestructionPercent100 starts at -1, so the first reading always triggers an
				// update.
				if (destructionPercent100 != lastDestructionPercent100)
				{
					UpdateDestructionPercent(destructionPercent100);
				}
			}

			UpdateResources(true);
		}
	}

	float postBattleTime=0;

	private float GetPostBattleDisplayDelay()
	{
		float battleFinishedDelay = GameManager.instance.gameConfig.globalSettings.postBattleDisplayDelay;

		BattleNode battleNode = GetBattleManager().GetBattleNode();

		if 
		(
			battleNode != null &&
			NodeTemplateHelper.HasTag( battleNode.nodeTemplate, "noendwait" )
		)
		{
			// Nodes tagged "noendwait" skip the configured wait and show the results almost at
			// once.
			battleFinishedDelay = 0.1f;
		}
		return battleFinishedDelay;
	}

	private void DisplayPostBattleHUD()
	{
		WorldView.current.DisableScrolling();
		bool nonStandardScreen = true;
		// If it is the a PVE battle we could have a custom result screen
		if( battleManager.IsPVE() )
		{
			string screenName = null;

			if( battleManager.GetOutcome().castleDestroyed )
			{
				screenName = battleManager.GetBattleNode().nodeTemplate.customResultScreen;
			}
			else
			{
				screenName = battleManager.GetBattleNode().nodeTemplate.customLoseScreen;
			}

			// A PVE node may name a custom win or lose prompt; when it does, the standard
			// BattleResult screen is not added.
			if( string.IsNullOrEmpty( screenName ) == false )
			{
				nonStandardScreen = false;
				GameManager.instance.Triggers.ShowPrompt( screenName, null );
			}
		}

		// If it is a custom result scrren then we do not show the adadptable result screen
		if( nonStandardScreen )
		{
			RootUI.AddGameObjectToRoot( "UI/BattleResult" );
		}
	}

	public void PromptClosed()
	{
		GameManager.instance.GotoHomeWorld();
	}

	private void updateMusicFromState()
	{
		// Siege music takes priority over any state-based track and is started on its own.
		if(battleManager.IsInSiegeMode())
		{
			Debug.Log("Playing Siege Music");
			SoundEngine.StartMusic("SiegeMode");
			return;
		}
		
		string battleMusic = null;
		switch(battleState)
		{
			case BattleState.BattleState_PreBattle:
			{
				battleMusic= "PreBattle";
				break;
			}
			case BattleState.BattleState_Battle:
			{
				battleMusic= "Battle";
				break;
			}
			case BattleState.BattleState_PostBattle:
			{
				// We want to keep the battle music the same and not change the audio when we change to the result screen
				break;
			}
		}
		// The PostBattle case leaves battleMusic null, so the battle track keeps playing into the
		// result screen.
		SoundEngine.SwitchLocation(SoundEngine.Locations.Battle);
		if(battleMusic != null)
		{
			SoundEngine.LoadMusic("Battle");
			SoundEngine.LoadMusic("PostBattle");
			SoundEngine.StartMusic(battleMusic);
		}
	}
	
	private void UpdateDestructionPercent(float destructionPercent100)
	{
		string PERCENTAGE_STRING_ID = "PercentageComplete";
		Dictionary<string, string> dict = new Dictionary<string, string>(){{"percentage", "" + (int)destructionPercent100}};
		string labelName = Lang.GetString(PERCENTAGE_STRING_ID, dict);
		lblComplete.GetComponent<UILabel>().text = labelName;
		starsComp.SetStars(battleManager.GetStarsEarned(), battleManager.GetLastBuildingDestroyPosition());
	}

	public void UpdateNextButton()
	{
		if( battleManager.IsPVE() )
		{
			UIUtils.SetActiveIfExists( NextButton, false );
		}
		else
		{
			if( NextButton != null )
			{
				BattleHelper.UpdateNextBattleButton(NextButton, GameManager.instance.profile, this.getWorld().forcedCollectionId);
			}
		}
	}

	public void OnNextButtonClick()
	{
		// The battle is paused while the next opponent is being chosen; the cancel and
		// cancel-dialog paths unpause it.
		battleManager.Pause(true);

		string collectionId = this.getWorld().forcedCollectionId;

		if(String.IsNullOrEmpty(collectionId))
		{
			DoFindNext();
		}
		else
		{
				// A forced collection costs diamonds per search, so the player confirms the cost
				// first; closing the dialog resumes the battle.
				DiamondConfirmDialog.ShowDiamondDialog(BattleCostAlgorithm.GetBattleCost(GameManager.instance.profile, collectionId).amount, delegate
				{
					DoFindNext();
				}, null, delegate
				{
					battleManager.Pause(false);
				});
		}
	}

	private void DoFindNext()
	{
		GameWorld world = this.getWorld();

		BattleHelper.StartFindBattle(GameManager.instance.profile, world.forcedCollectionId, world.forcedTerritoryNodeId, OnFindBattleFailCallback, OnFindBattleCancelCallback, AboutToFindBattleCallback);
		Analytics.TrackEvent("PVP.Next");
	}

	private void OnFindBattleCancelCallback()
	{
		battleManager.Pause(false);
	}

	private void AboutToFindBattleCallback()
	{
		battleManager.QuitBeforeStart();
	}

	private void OnFindBattleFailCallback()
	{
		GameManager.instance.GotoHomeWorld();
	}
	
	private void OnBattleStarted()
	{
		UIUtils.SetActiveIfExists(NextButton, false);
		UILabel label = btnDone.GetComponentInChildren<UILabel>();
		if(label != null)
		{
			label.text = Lang.GetString("BattleHudRetreatText");
		}
		lblTimeMessage.text = Lang.GetString("BattleHudTimeRemaining");
	}

	BasicDialog retreatDialog;
	private void OnBattleFinished()
	{
		// A retreat prompt still open when the battle ends is closed, and the button that opens it
		// is hidden.
		if(retreatDialog != null)
		{
			retreatDialog.Close();
		}
		btnDone.SetActive(false);
	}

	void UpdateResources(bool animated)
	{
		// Once the battle has ended the bars and labels are frozen at their last values.
		if (battleState == BattleState.BattleState_PostBattle)
		{
			return;
		}

		BattleManager battleManager = this.battleManager;
		int liquidStolen = 0;
		int solidStolen = 0;

		if (battleState == BattleState.BattleState_Battle)
		{
			liquidStolen = battleManager.GetTotalResourceStolenByType( ResourceTypes.Liquid );
			solidStolen = battleManager.GetTotalResourceStolenByType( ResourceTypes.Solid );

			int totalAmountStolen = liquidStolen + solidStolen;

			//
			// If the total amount stolen is unchanged then we can skip the updates
			//
			if ( totalAmountStolen == lastTotalAmountStolen)
			{
				return;
			}

			//
			// Store the last total amount stolen to be able to determine if the stolen amounts have changed
			//
			lastTotalAmountStolen = totalAmountStolen;
		}

		BattleOutcome outcome = battleManager.GetOutcome();
		int liquidStealable = outcome.GetTotalResourceStealable( ResourceTypes.Liquid );
		int solidStealable = outcome.GetTotalResourceStealable( ResourceTypes.Solid );

		// Before the battle starts both stolen counts stay zero, so the labels show the full
		// stealable amounts; during the battle they count down as loot is taken.
		int liquidRemained = liquidStealable - liquidStolen;
		int solidRemained = solidStealable - solidStolen;

		if (this.LiquidStolenSymb != null)
		{
			this.LiquidStolenSymb.Amount = liquidRemained;
			this.LiquidStolenSymb.OnSymbolUpdated ();

			this.SolidStolenSymb.Amount = solidRemained;
			this.SolidStolenSymb.OnSymbolUpdated();
		}

		UserProfile profile = GameManager.instance.profile;
		if(profile != null)
		{
			TileMap tilemap = GameManager.instance.profile.world.tilemap;
			int cap = tilemap.GetTotalResourceStorageCap(ResourceTypes.Liquid);
			// The bar shows what the attacker would hold after the raid: current resource plus
			// stolen, clamped to storage. For example 9,000 held plus 2,000 stolen against a
			// 10,000 cap shows 10,000.
			LiquidBar.SetValue(Mathf.Clamp(profile.GetResource(ResourceTypes.Liquid) + liquidStolen, 0, cap), cap, animated);
			cap = tilemap.GetTotalResourceStorageCap(ResourceTypes.Solid);
			SolidBar.SetValue(Mathf.Clamp(profile.GetResource(ResourceTypes.Solid) + solidStolen, 0, cap), cap, animated);
		}
		else
		{
			Logger.ErrorCh("battle", ErrorCode.UI_ERROR, "Profile was null while trying to update battle hud resources");
		}
	}

	void SpeedUp()
	{
		battleManager.IncSpeed(1);
	}

	void SpeedDown()
	{
		battleManager.IncSpeed(-1);
	}

	void endBattle()
	{
		// During the battle, retreating needs confirmation. In any other state the player goes
		// home at once, and a pre-battle quit is reported first.
		if(battleManager.GetState() == BattleState.BattleState_Battle)
		{
			retreatDialog = BasicDialog.Show(
		        Lang.GetString("RetreatAreYouSure"),
		        Lang.GetString("RetreatAreYouSureYes"),
		        Lang.GetString("RetreatAreYouSureNo"),
				OnRetreatDialogClosed);
		}
		else
		{
			if(retreatDialog != null)
			{
				retreatDialog.Close();
				retreatDialog = null;
			}

			if(battleManager.GetState() == BattleState.BattleState_PreBattle)
			{
				battleManager.QuitBeforeStart();
			}
			battleManager.ReturnHomeAfterBattle();
		}
	}

	private void OnRetreatDialogClosed(bool clickedok)
	{
		// A null dialog means it was already closed from elsewhere, for example by
		// OnBattleFinished, so the choice is ignored.
		if(retreatDialog != null)
		{
			if(clickedok)
			{
				battleManager.QuitAfterStart();
				RetreatBattleInput input = new RetreatBattleInput();
				battleManager.QueueInput(input);
				// Setting the timer to the node's delay makes the result screen open on the first
				// PostBattle frame after the retreat, since the next deltaTime pushes it past the
				// delay.
				postBattleTime = GetPostBattleDisplayDelay();
			}
			retreatDialog = null;
		}
	}

	public void OnSiegeStarted()
	{
		// The battle stays paused until the siege transition dialog calls OnSiegeTransitionEnded.
		battleManager.Pause(true);
		SiegeModeDialog.Show(OnSiegeTransitionEnded);
		updateMusicFromState();
	}

	public void OnSiegeTransitionEnded()
	{
		battleManager.Pause(false);
		WorldView.current.ZoomOut();
	}

	private Texture2D bgTexture;
	private GUIStyle style;


	public void OnGUI()
	{
		if(GameManager.instance.debugUser && BattleDebug.DebugBattleLog)
		{
			// The one-pixel background is created lazily once and reused on later frames.
			if(bgTexture == null)
			{
				bgTexture = new Texture2D(1, 1);
				bgTexture.SetPixel(0, 0, new Color(0.0f, 0.0f, 0.0f, 0.9f));
				bgTexture.Apply();
			}
			GUI.DrawTexture( new Rect(20, 20, 360, 300), bgTexture );
			GUI.Label(new Rect(20, 20, 360, 300), BattleDebug.DebugBattleLogString);
		}
	}

}
