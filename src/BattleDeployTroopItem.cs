/*
 * Drives one selectable slot in the battle deploy bar. A setup call (SetTemplate, SetHero,
 * SetDonatedTroops or SetBonusTroops) fills the labels, head sprite and icons and sets id and
 * spendType. Update then polls the BattleManager every frame to refresh the count shown for that
 * slot. The id doubles as the slot's kind, and a null or empty id stops both the count updates and
 * click handling. SetBattleManager must run before Start for the debug alive and dead counters to
 * appear. SetOutcomeMode and the post-battle hero path freeze the slot into a static display with
 * the button disabled.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class BattleDeployTroopItem : MonoBehaviour
{
	public UISlider healthBar;
	/// <summary>
	/// Invoked with this item from OnClick, but only while id is set.
	/// </summary>
	public BattleDeployTroopItemClicked OnClicked;
	public TroopTemplate template;
	public ScaleToFitUISprite headSprite;
	public UILabel countPrefixLabel;
	public UILabel nameLabel;
	public UILabel countLabel;
	public UILabel aliveCountLabel;
	public UILabel deadCountLabel;
	public UISprite activeGO;
	public UISprite normalBackgroundGO;
	public UISprite giftBackgroundGO;
	public UISprite campBackgroundGO;
	public UISprite rarityBorder;
	public UIImageWithPathSymbol weaponIcon1;
	public UIImageWithPathSymbol weaponIcon2;
	public UISprite perkActiveSprite;
	private BattleManager battleManager;
	/// <summary>
	/// Slot key read by Update and OnClick: a troop template id or one of the fixed markers set by
	/// SetDonatedTroops and SetBonusTroops, and null after SetEmptyTemplate.
	/// </summary>
	public string id;
	/// <summary>
	/// Set only by SetHero; Update uses it to show 1 or 0 for the hero slot.
	/// </summary>
	private string heroId;
	public SpendTroopType spendType;
	/// <summary>
	/// Computed once in Start; when true, Update also fills the alive and dead counters for regular
	/// troops.
	/// </summary>
	private bool showTroopSpends;
	/// <summary>
	/// Camp group from SetBonusTroops; when null the slot shows "1" instead of an x count, and
	/// spending is checked per camp only when this is set.
	/// </summary>
	private CampTroops campTroops;
	/// <summary>
	/// Cleared by SetOutcomeMode and SetPostBattleHp so that Update stops overwriting the fixed
	/// label text.
	/// </summary>
	public bool autoUpdateCount = true;

	/// <summary>
	/// Hides the optional extras so each setup call only turns on what it needs; Deselected also
	/// picks the initial background.
	/// </summary>
	private void Awake()
	{
		UIUtils.SetActiveIfExists(aliveCountLabel, false);
		UIUtils.SetActiveIfExists(deadCountLabel, false);
		UIUtils.SetActiveIfExists(weaponIcon1, false);
		UIUtils.SetActiveIfExists(weaponIcon2, false);
		UIUtils.SetActiveIfExists(campBackgroundGO, false);
		UIUtils.SetActiveIfExists(perkActiveSprite, false);
		Deselected();
	}

	public void Start()
	{
		// battleManager is only assigned through SetBattleManager, so that call has to come before
		// Start for the debug counters to be enabled.
		if (battleManager != null)
		{
			showTroopSpends = (autoUpdateCount && !battleManager.IsPVE() && GameManager.instance.IsDebugUser() && GameManager.instance.profile.IsAdvancedUser);
			if (showTroopSpends)
			{
				if ((bool)aliveCountLabel)
				{
					aliveCountLabel.gameObject.SetActive(true);
					// The counters start blank, and Update only writes them once the deployed or
					// death count is above zero.
					aliveCountLabel.text = string.Empty;
				}
				if ((bool)deadCountLabel)
				{
					deadCountLabel.gameObject.SetActive(true);
					deadCountLabel.text = string.Empty;
				}
			}
		}
	}

	private void Update()
	{
		// A slot without an id is empty and its labels are left alone.
		if (autoUpdateCount && !string.IsNullOrEmpty(id) && battleManager != null)
		{
			if (template != null)
			{
				if (spendType == SpendTroopType.Free)
				{
					countLabel.text = battleManager.GetFreeTroopTypeAvailable(template.id).ToString();
				}
				else if (spendType == SpendTroopType.Regular)
				{
					countLabel.text = battleManager.GetTroopTypeAvailable(template.id).ToString();
					if (showTroopSpends)
					{
						int attackerTroopDeployedCount = battleManager.GetAttackerTroopDeployedCount(template.id);
						int attackerTroopDeathCount = battleManager.GetAttackerTroopDeathCount(template.id);
						if ((bool)aliveCountLabel && attackerTroopDeployedCount > 0)
						{
							// Alive is deployed minus dead, clamped at zero: 5 deployed and 2 dead
							// shows 3.
							aliveCountLabel.text = Mathf.Max(0, attackerTroopDeployedCount - attackerTroopDeathCount).ToString();
						}
						if ((bool)deadCountLabel && attackerTroopDeathCount > 0)
						{
							deadCountLabel.text = attackerTroopDeathCount.ToString();
						}
					}
				}
				else if (spendType == SpendTroopType.Siege)
				{
					int siegeTroopTypeAvailable = battleManager.GetSiegeTroopTypeAvailable(template.id);
					// A siege count of 1000 or more blanks both the prefix and count labels
					// instead of showing a number, while 999 is shown as "999".
					if (siegeTroopTypeAvailable < 1000)
					{
						countLabel.text = string.Empty + siegeTroopTypeAvailable;
					}
					else
					{
						if (countPrefixLabel != null)
						{
							countPrefixLabel.text = string.Empty;
						}
						countLabel.text = string.Empty;
					}
				}
				else if (spendType == SpendTroopType.Bonus)
				{
					UIUtils.SetActiveIfExists(rarityBorder, true);
					SetBonusTroopCountLabel();
				}
				else
				{
					// Any other spend type, including the Hero type that SetHero uses, shows 1
					// until the hero in heroId is spent.
					countLabel.text = ((!battleManager.HasSpentHero(heroId)) ? "1" : "0");
				}
			}
			else if (id == "DONATEDTROOPS")
			{
				// Reached when no template is set. The donated marker shows 1 until those troops
				// are spent, and any other id falls through to the bonus count.
				countLabel.text = ((!battleManager.HasSpentDonatedAttackingTroops()) ? "1" : "0");
			}
			else
			{
				SetBonusTroopCountLabel();
			}
		}
	}

	private void SetBonusTroopCountLabel()
	{
		// A spent bonus shows "0". Otherwise a camp group shows its size with an x prefix
		// (troopCount 12 gives "x12"), and a plain bonus slot shows "1".
		countLabel.text = ((!SpentBonusTroops) ? ((campTroops != null) ? ("x" + campTroops.troopCount) : "1") : "0");
	}

	public void SetBattleManager(BattleManager manager)
	{
		battleManager = manager;
	}

	/// <summary>
	/// A null template empties the slot. Otherwise the name, id and highlight path come from the
	/// template, and when a small UI image exists the head sprite is shown in place of the name
	/// label.
	/// </summary>
	public void SetTemplate(TroopTemplate template, SpendTroopType spendType)
	{
		this.spendType = spendType;
		this.template = template;
		if (template == null)
		{
			SetEmptyTemplate();
		}
		else
		{
			UIUtils.SetActiveIfExists(headSprite, true);
			UIUtils.SetActiveIfExists(nameLabel, true);
			UIUtils.SetActiveIfExists(countLabel, true);
			UIUtils.SetActiveIfExists(countPrefixLabel, true);
			nameLabel.text = template.GetLocalName();
			id = template.id;
			if (headSprite != null)
			{
				if (!string.IsNullOrEmpty(template.uiImageSmall))
				{
					headSprite.ChangeSpriteUsingPath(template.uiImageSmall);
					UIUtils.SetActiveIfExists(nameLabel, false);
					UIUtils.SetActiveIfExists(headSprite, true);
				}
				else
				{
					UIUtils.SetActiveIfExists(headSprite, false);
				}
			}
			UIUtils.SetHighlightPath(base.gameObject, "deploy:" + template.type);
			UpdateBackground();
			// The perk marker appears when at least one profile perk applies to this troop
			// template; this path only turns it on.
			int perkCount = GameManager.instance.profile.PerkApplicator.CountPerksWhichApplyToTroopTemplate(template);
			if (perkCount > 0)
			{
				UIUtils.SetActiveIfExists(perkActiveSprite, true);
			}
		}
	}

	private void SetEmptyTemplate()
	{
		// Clearing id makes Update and OnClick ignore this slot.
		id = null;
		UIUtils.SetActiveIfExists(headSprite, false);
		UIUtils.SetActiveIfExists(nameLabel, false);
		UIUtils.SetActiveIfExists(countLabel, false);
		UIUtils.SetActiveIfExists(countPrefixLabel, false);
		UpdateBackground();
	}

	public void SetDonatedTroops()
	{
		nameLabel.text = Lang.GetString("DonatedTroops");
		UIUtils.SetActiveIfExists(nameLabel, true);
		UIUtils.SetActiveIfExists(headSprite, true);
		UIUtils.SetActiveIfExists(countLabel, true);
		id = "DONATEDTROOPS";
		if ((bool)headSprite)
		{
			headSprite.ChangeSpriteUsingPath("PandaUICharactersArt.Donated_S");
		}
		UpdateBackground();
	}

	/// <summary>
	/// Freezes the slot for a results view: auto counting stops, the button is disabled, and the
	/// label shows count, or nothing when showCount is false.
	/// </summary>
	public void SetOutcomeMode(int count, bool showCount = true)
	{
		autoUpdateCount = false;
		GetComponent<UIButton>().enabled = false;
		countLabel.text = ((!showCount) ? string.Empty : count.ToString());
	}

	private void OnClick()
	{
		if (OnClicked != null && !string.IsNullOrEmpty(id))
		{
			OnClicked(this);
		}
	}

	public void Selected()
	{
		UIUtils.SetActiveIfExists(activeGO, true);
		UpdateBackground();
	}

	public void Deselected()
	{
		UIUtils.SetActiveIfExists(activeGO, false);
		UpdateBackground();
	}

	private void UpdateBackground()
	{
		// The gift background shows only for free troops on nodes that allow own troops; every
		// other case gets the normal background. For example, a free slot on a node with
		// disallowOwnTroops 1 still gets the normal one.
		bool isFree = spendType == SpendTroopType.Free;
		bool ownTroopsDisallowed = false;
		if (battleManager != null && battleManager.GetBattleNode() != null)
		{
			ownTroopsDisallowed = (battleManager.GetBattleNode().nodeTemplate.disallowOwnTroops == 1);
		}
		UIUtils.SetActiveIfExists(giftBackgroundGO, isFree && !ownTroopsDisallowed);
		UIUtils.SetActiveIfExists(normalBackgroundGO, ownTroopsDisallowed || !isFree);
	}

	public bool SpentBonusTroops
	{
		get
		{
			// Reads false when no battle manager is set. Without camp splitting, all bonus troops
			// are spent together; with it, each camp is tracked by campId, and a slot without a
			// camp group reads as unspent.
			bool result = false;
			if (battleManager != null)
			{
				if (!GameManager.instance.IsCampSplittingActive())
				{
					result = battleManager.HasSpentBonusAttackingTroops();
				}
				else if (campTroops != null)
				{
					result = battleManager.HasSpentBonusCamp(campTroops.campId);
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Turns the slot into a bonus entry. With a camp group, its troop template names the slot, and
	/// when the camp UI feature is on the background and border are tinted by rarity and up to two
	/// weapon icons are shown from the template.
	/// </summary>
	public void SetBonusTroops(CampTroops campTroops = null)
	{
		this.campTroops = campTroops;
		spendType = SpendTroopType.Bonus;
		bool campUIChanges = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CampUIChanges);
		string labelText = Lang.GetString("BonusTroops");
		if (campTroops != null)
		{
			template = GameManager.instance.gameConfig.getTroopTemplate(campTroops.troopId);
			if (template != null)
			{
				labelText = template.GetLocalName();
			}
			if (campUIChanges)
			{
				RarityDetails details = RarityEnum.GetDetails(campTroops.rarity);
				if (details != null)
				{
					if (normalBackgroundGO != null)
					{
						normalBackgroundGO.color = details.tintColour;
					}
					if (rarityBorder != null)
					{
						rarityBorder.color = details.tintColour;
					}
				}
			}
		}
		nameLabel.text = labelText;
		UIUtils.SetActiveIfExists(nameLabel, true);
		UIUtils.SetActiveIfExists(countLabel, true);
		id = "BONUSTROOPS";
		if (campUIChanges && template != null)
		{
			if (weaponIcon1 != null && template.icons.Length > 0)
			{
				weaponIcon1.SetPath(template.icons[0]);
				UIUtils.SetActiveIfExists(weaponIcon1, true);
			}
			if (weaponIcon2 != null && template.icons.Length > 1)
			{
				weaponIcon2.SetPath(template.icons[1]);
				UIUtils.SetActiveIfExists(weaponIcon2, true);
			}
			if (headSprite != null)
			{
				if (!string.IsNullOrEmpty(template.uiImageSmall))
				{
					headSprite.ChangeSpriteUsingPath(template.uiImageSmall);
					// The camp background frame goes behind a troop portrait only; the fallback
					// camp sprite is shown without it.
					UIUtils.SetActiveIfExists(campBackgroundGO, true);
				}
				else
				{
					headSprite.ChangeSpriteUsingPath("PandaUICharactersArt.Camp_S");
					UIUtils.SetActiveIfExists(campBackgroundGO, false);
				}
				UIUtils.SetActiveIfExists(headSprite, true);
			}
		}
		else
		{
			SetDefaultHeadSprite();
		}
		UpdateBackground();
	}

	private void SetDefaultHeadSprite()
	{
		if (headSprite != null)
		{
			headSprite.ChangeSpriteUsingPath("PandaUICharactersArt.Camp_S");
			UIUtils.SetActiveIfExists(headSprite, true);
		}
	}

	public CampTroops GetBonusTroops()
	{
		return campTroops;
	}

	/// <summary>
	/// Reuses SetTemplate with the Hero spend type so that Update reads the count through heroId.
	/// heroId is stored even when the hero's troop template is not found.
	/// </summary>
	public void SetHero(HeroTemplate heroTemplate)
	{
		if (heroTemplate != null)
		{
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(heroTemplate.troopTemplateId);
			if (troopTemplate != null)
			{
				SetTemplate(troopTemplate, SpendTroopType.Hero);
				if (nameLabel != null)
				{
					UIUtils.SetActiveIfExists(nameLabel, true);
					nameLabel.text = troopTemplate.GetLocalName();
				}
			}
			heroId = heroTemplate.id;
		}
	}

	public string GetHeroId()
	{
		return heroId;
	}

	public void SetPostBattleHeroTemplate(HeroTemplate heroTemplate, int hp)
	{
		if (heroTemplate != null)
		{
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(heroTemplate.troopTemplateId);
			if (troopTemplate != null)
			{
				SetTemplate(troopTemplate, SpendTroopType.Hero);
				SetPostBattleHp(hp, troopTemplate.HP);
			}
		}
	}

	/// <summary>
	/// Stops updates, disables the button and clears the count text, then sets the health bar to hp
	/// over max: 30 of 120 gives 0.25.
	/// </summary>
	private void SetPostBattleHp(float hp, float max)
	{
		if (countPrefixLabel != null)
		{
			countPrefixLabel.gameObject.SetActive(false);
		}
		autoUpdateCount = false;
		GetComponent<UIButton>().enabled = false;
		if (countLabel != null)
		{
			countLabel.text = string.Empty;
		}
		if (healthBar != null)
		{
			healthBar.sliderValue = hp / max;
		}
	}
}
