/*
 * Shows one troop or spell slot, either in the list of trainable types or, when isInQueue is set,
 * as an entry of the production queue. SetTroopId and SetTroopType find a template and level and
 * pass them to SetTroop, which fills the optional widgets and calls UpdateLockState. Update
 * refreshes the train button and, for spells, the ready count every frame, while UpdateTroopQueue,
 * SetCount and SetTimeRemaining feed in queue data. A click removes the type in a queue slot and
 * otherwise asks to queue production.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TroopTrainSymbol : SymbolDefinition
{
	public UILabel label;

	public UILabel reasonLabel;

	public UILabel _TimeRemainingLabel;

	public ItemPortraitSymbol _TroopHead;

	public CurrencyLabelSymbol CostLabel;

	public UISprite Background;

	public UISprite BackgroundLocked;

	public UIButton _TrainButton;

	public UIButton _InfoButton;

	public SimpleLabelSymbol _LevelLabel;

	public GameObject _LockedGO;

	public UIImageWithPathSymbol VariantIcon;

	public GameObject VariantHolder;

	public UILabel _Count;

	public UISlider _ProgressBar;

	public GameObject _RemoveButton;

	public List<UIButtonRepeat> _ButtonRepeaters;

	public GameObject _ReadyHolder;

	public UILabel _ReadyCountLabel;

	public string TroopType;

	private TroopTrainSymbolClicked onClicked;

	private TroopProductionComponent production;

	public int Count;

	public bool isInQueue;

	public System.Action onClose;

	private bool donated;

	private bool isLocked;

	private UserProfile profile;

	/// <summary>
	/// Reused for every localized quantity string, and only the count key is ever set.
	/// </summary>
	private Dictionary<string, string> replacements = new Dictionary<string, string>();

	public TroopTemplate template { get; private set; }

	public void Awake()
	{
		profile = GameManager.instance.profile;
		UIUtils.SetActiveIfExists(_Count, false);
		UIUtils.SetActiveIfExists(_ProgressBar, false);
		if ((bool)_TimeRemainingLabel)
		{
			_TimeRemainingLabel.text = string.Empty;
		}
		UIUtils.SetActiveIfExists(_ReadyHolder, false);
		UIUtils.SetActiveIfExists(BackgroundLocked, false);
		UIUtils.SetActiveIfExists(VariantHolder, false);
	}

	private void Start()
	{
		SetCount(Count);
	}

	public void Update()
	{
		// Nothing runs until SetTroop or UpdateTroopQueue has supplied a production component, and
		// queue slots are skipped. A locked slot keeps its train button enabled even when its type
		// cannot be queued.
		if (!isInQueue && production != null)
		{
			bool canQueue = production.CanQueue(template.type);
			_TrainButton.isEnabled = isLocked || canQueue;
			if (TroopTemplate.IsSpellOrFakeSpell(template))
			{
				int troopTypeCount = profile.GetTroopTypeCount(template.type);
				UIUtils.SetActiveIfExists(_ReadyHolder, troopTypeCount > 0);
				if ((bool)_ReadyCountLabel)
				{
					replacements["count"] = string.Empty + troopTypeCount;
					_ReadyCountLabel.text = Lang.GetString("TroopQuantity", replacements);
				}
			}
		}
	}

	/// <summary>
	/// The template is found by type and level, so the level decides the name, cost and portrait
	/// shown. A level of 1 or lower leaves the level label blank, while level 3 shows 3. When a
	/// small icon exists, the portrait replaces the text label.
	/// </summary>
	private void SetTroop(string type, int level, TroopProductionComponent production, TroopTrainSymbolClicked onClickedCallback, System.Action closeCallback, bool isDonated)
	{
		donated = isDonated;
		if (production == null && _RemoveButton != null)
		{
			_RemoveButton.SetActive(false);
		}
		UIUtils.SetActiveIfExists(_TrainButton, true);
		TroopType = type;
		this.production = production;
		onClicked = onClickedCallback;
		onClose = closeCallback;
		template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, level);
		if (label != null)
		{
			string localName = template.GetLocalName();
			label.text = localName;
		}
		if (CostLabel != null)
		{
			CostLabel.SetCost(template.purchaseCost);
		}
		if (reasonLabel != null)
		{
			reasonLabel.text = string.Empty;
		}
		if (_LevelLabel != null)
		{
			_LevelLabel.SetText((level > 1) ? level.ToString() : string.Empty, false);
		}
		if (_TroopHead != null && !string.IsNullOrEmpty(template.uiImageSmall))
		{
			_TroopHead.UseSmallTroopIcon = true;
			_TroopHead.SetTemplate(template, null, true);
			UIUtils.SetActiveIfExists(label, false);
		}
		if (VariantIcon != null)
		{
			EntityVariationTemplateWrapper activeTemplateForTroopByType = GameManager.instance.profile.GetActiveTemplateForTroopByType(template.type);
			UIUtils.SetActiveIfExists(VariantHolder, activeTemplateForTroopByType != null);
			if (activeTemplateForTroopByType != null)
			{
				VariantIcon.SetPath(activeTemplateForTroopByType.icon);
			}
		}
		UIUtils.SetActiveIfExists(_LockedGO, false);
		UpdateLockState();
		// Only list slots register a highlight path under the troop type.
		if (!isInQueue)
		{
			UIUtils.SetHighlightPath(base.gameObject, template.type);
		}
	}

	public void Clear()
	{
		TroopType = null;
		template = null;
		UIUtils.SetActiveIfExists(_TrainButton, false);
	}

	/// <summary>
	/// Uses the level stored in the template with this id.
	/// </summary>
	public void SetTroopId(string id, TroopProductionComponent production, TroopTrainSymbolClicked onClickedCallback, System.Action closeCallback, bool isDonated = false)
	{
		TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(id);
		SetTroop(troopTemplate.type, troopTemplate.level, production, onClickedCallback, closeCallback, isDonated);
	}

	public void SetTroopType(string type, TroopProductionComponent production, TroopTrainSymbolClicked onClickedCallback, System.Action closeCallback, bool isDonated = false)
	{
		// Uses the player's current upgrade level for the type.
		int troopTypeUpgradeLevel = profile.GetTroopTypeUpgradeLevel(type);
		SetTroop(type, troopTypeUpgradeLevel, production, onClickedCallback, closeCallback, isDonated);
	}

	public void UpdateTroopQueue(TroopProductionComponent production, string trooptype, int count)
	{
		// The slot is rebuilt only when the type changes. Held-button repeats are stopped first,
		// and a null type clears the slot. Production and count are updated in every case.
		if (TroopType != trooptype)
		{
			if (_ButtonRepeaters != null)
			{
				_ButtonRepeaters.ForEach(delegate(UIButtonRepeat btn)
				{
					btn.CancelRepeating();
				});
			}
			if (trooptype == null)
			{
				Clear();
			}
			else
			{
				int troopTypeUpgradeLevel = profile.GetTroopTypeUpgradeLevel(trooptype);
				SetTroop(trooptype, troopTypeUpgradeLevel, production, null, null, false);
			}
		}
		this.production = production;
		SetCount(count);
	}

	public void SetTimeRemaining(int seconds, int total)
	{
		if ((bool)_TimeRemainingLabel)
		{
			if (seconds >= 0)
			{
				_TimeRemainingLabel.text = DateUtils.CreateFriendlyTimeSpanString(seconds);
			}
			else
			{
				_TimeRemainingLabel.text = Lang.GetString("TroopReadyButNoCampSpace");
			}
		}
		if ((bool)_ProgressBar)
		{
			_ProgressBar.gameObject.SetActive(true);
			// This is the fraction done: 15 seconds left of 60 gives 1 - 15/60 = 0.75, and a total
			// of zero gives 0. Negative seconds show the no-camp-space text above.
			float progress = (((float)total > 0f) ? (1f - (float)seconds / (float)total) : 0f);
			if (_ProgressBar.sliderValue != progress)
			{
				_ProgressBar.sliderValue = progress;
			}
		}
	}

	/// <summary>
	/// Resets the reason text and cost, then locks only on a failed requirement whose reason is not
	/// cost-related, so a slot that merely cannot be afforded stays unlocked. Without a production
	/// component the train button is disabled, and Update leaves it that way because Update also
	/// needs production.
	/// </summary>
	public void UpdateLockState()
	{
		if (reasonLabel != null)
		{
			reasonLabel.text = string.Empty;
		}
		if (CostLabel != null)
		{
			CostLabel.SetCost(template.purchaseCost);
		}
		isLocked = false;
		if (production != null)
		{
			RequirementResult requirementResult = RequirementChecker.CanQueueTroopProduction(profile, template);
			if (!requirementResult.success && requirementResult.reason != null && !requirementResult.reason.IsCostRelated())
			{
				isLocked = true;
				LockWithReason(requirementResult.reason);
			}
		}
		else
		{
			_TrainButton.isEnabled = false;
		}
	}

	/// <summary>
	/// Greys the portrait, swaps to the locked background, and hides the cost, info button and
	/// level label.
	/// </summary>
	private void LockWithReason(RequirementFailedReason reason)
	{
		if (reason != null && reasonLabel != null)
		{
			reasonLabel.text = reason.GetShortReasonString();
		}
		if ((bool)_TroopHead)
		{
			_TroopHead.ApplyBlackAndWhite(ItemPortraitSymbol.PortraitType.Sprite);
		}
		UIUtils.SetActiveIfExists(Background, false);
		UIUtils.SetActiveIfExists(BackgroundLocked, true);
		UIUtils.SetActiveIfExists(_LockedGO, true);
		UIUtils.SetActiveIfExists(CostLabel, false);
		UIUtils.SetActiveIfExists(_InfoButton, false);
		UIUtils.SetActiveIfExists(_LevelLabel, false);
		if (_LevelLabel != null)
		{
			_LevelLabel.SetText(string.Empty, false);
		}
	}

	public void SetCount(int count)
	{
		// Returns early when the value is unchanged. A count of zero or below hides the label, and
		// a donated slot uses its own string key.
		if (Count != count)
		{
			Count = count;
			if (Count > 0)
			{
				UIUtils.SetActiveIfExists(_Count, true);
				replacements["count"] = string.Empty + Count;
				if (donated)
				{
					_Count.text = Lang.GetString("TroopQuantityDonated", replacements);
				}
				else
				{
					_Count.text = Lang.GetString("TroopQuantity", replacements);
				}
			}
			else
			{
				UIUtils.SetActiveIfExists(_Count, false);
			}
		}
	}

	public void OnClick()
	{
		// A queue slot removes its type, and any other slot tries to queue its type.
		if (isInQueue)
		{
			OnRemoveClicked();
		}
		else
		{
			TryQueueProduction();
		}
	}

	public void OnRemoveClicked()
	{
		RemoveFromProductionQueue();
	}

	public void TryQueueProduction()
	{
		// The requirement check is passed as a lambda, so TryOperation evaluates it. The second
		// delegate closes the panel through onClose, and the last one passes this slot to
		// onClicked.
		RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanQueueTroopProduction(profile, template), delegate
		{
			ClosePanel();
		}, null, delegate
		{
			if (onClicked != null)
			{
				onClicked(this);
			}
		});
	}

	public void ClosePanel()
	{
		if (onClose != null)
		{
			onClose();
		}
	}

	public void RemoveFromProductionQueue()
	{
		// After the removal, this slot is passed to onClicked when one is set.
		production.RemoveItemFromQueue(template.type);
		if (onClicked != null)
		{
			onClicked(this);
		}
	}

	public void InfoClick()
	{
		TroopInfoPanel.Create(template);
	}
}
