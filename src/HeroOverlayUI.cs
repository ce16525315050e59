/* UI in the world for heroes */
using System;
using UnityEngine;

public class HeroOverlayUI : MonoBehaviour
{
	public UILabel LevelLabel;
	public UILabel RechargeTimeLabel;
	public UISprite HealthBarForeground;
	public UISprite HealthBarBadForeground;

	OwnedHero ownedHero = null;
	TileEntity heroEntity = null;
	/// <summary>
	/// The health foreground's starting x scale, captured in Init. Bar widths are this value times
	/// a ratio.
	/// </summary>
	float initialHPScaleX;
	GameWorld world;
	private UISprite activeHealthBar;

	public void SetLevelLabelText(string str)
	{
		if (LevelLabel)
		{
			LevelLabel.text = str;
		}
	}

	public void SetHero(TileEntity entity, OwnedHero hero)
	{
		ownedHero = hero;
		heroEntity = entity;
		
		UpdateHealthBarColour();
	}

	public void SetRechargeTimeLabelText(string str)
	{
		if (RechargeTimeLabel)
		{
			RechargeTimeLabel.text = str;
		}
	}

	/// <summary>
	/// Init sets world and initialHPScaleX, and SetHero sets activeHealthBar; Update reads all
	/// three once a hero is set.
	/// </summary>
	public static HeroOverlayUI CreateHeroUI(Transform worldTransform, int tileSize)
	{
		var heroUI = WorldView.current.CreateTrackingUI<HeroOverlayUI>("entities/ui/HeroOverlay", worldTransform, tileSize, VisualisationLayer.Default);
		heroUI.Init();
		return heroUI;
	}

	void Init()
	{
		initialHPScaleX = HealthBarForeground.transform.localScale.x;
		world = GameManager.instance.activeWorld;
	}

	/// <summary>
	/// Shows one bar: the normal foreground for the player's side and the bad one for the other
	/// side. When the player defends, defence-owned heroes belong to the player; otherwise they are
	/// the enemy. Both bars are hidden first so only the chosen one stays active.
	/// </summary>
	void UpdateHealthBarColour()
	{
		HealthBarForeground.gameObject.SetActive(false);
		HealthBarBadForeground.gameObject.SetActive(false);

		if(heroEntity.parentTileMap.ownerWorld.IsPlayerDefending())
		{
			if(heroEntity.owner == OwnerType.Owner_Defence)
			{
				activeHealthBar = HealthBarForeground;
			}
			else
			{
				activeHealthBar = HealthBarBadForeground;
			}
		}
		else
		{
			if(heroEntity.owner == OwnerType.Owner_Defence)
			{
				activeHealthBar = HealthBarBadForeground;
			}
			else
			{
				activeHealthBar = HealthBarForeground;
			}
		}

		activeHealthBar.gameObject.SetActive(true);
	}

	public void Update()
	{
		if(ownedHero != null)
		{
			// Recharge timing applies only in Canvas mode to a hero that is not available for
			// battle. Every other case falls through to the entity's health ratio.
			if(world.mode == TileWorldMode.Canvas && !ownedHero.IsAvailableForBattle())
			{
				TimeSpan timeLeft = ownedHero.GetTimeUntilRecharge();
				// An upgrading hero, or one with no time left, shows no recharge text.
				if (timeLeft.TotalSeconds > 0 && !ownedHero.IsCurrentlyUpgrading())
				{
					string rechargeTimeLeft = DateUtils.CreateFriendlyTimeSpanString(timeLeft, false);
					SetRechargeTimeLabelText(rechargeTimeLeft);
					// Update Health Bar
					int initialRechargeTime = ownedHero.GetInitialFullRechargeTimeSeconds();
					// With an initial recharge time of zero or less, the bar keeps its last scale.
					if(initialRechargeTime > 0)
					{
						float percent = HeroRechargeAlgorithm.GetPercentFromSeconds(ownedHero.GetTemplate(), (int)timeLeft.TotalSeconds);
						// The clamp keeps the bar from growing past its starting width. With a
						// starting x of 100 and a percent of 0.4, x becomes 40; the height stays
						// at 12.
						percent = Mathf.Min(percent, 1.0f);
						activeHealthBar.transform.localScale = new Vector3(initialHPScaleX * percent, 12f, 1f);
					}
				}
				else
				{
					SetRechargeTimeLabelText(string.Empty);
					activeHealthBar.transform.localScale = new Vector3(initialHPScaleX * heroEntity.HealthRatio(), 12f, 1f);
				}
			}
			else
			{
				SetRechargeTimeLabelText(string.Empty);
				activeHealthBar.transform.localScale = new Vector3(initialHPScaleX * heroEntity.HealthRatio(), 12f, 1f);
			}
		}
	}
}
