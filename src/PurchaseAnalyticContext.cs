/*
 * Purchase context tags for analytics, numbered in declared order from TrainTroop 0, with None at
 * 15, UpgradeHero 16 and ExpandHomeland 17.
 */
using UnityEngine;

public enum PurchaseAnalyticContext
{
	TrainTroop,
	BuyBuilding,
	UpgradeTroop,
	UpgradeBuilding,
	SkipTrainTroops,
	SkipUpgradeTroop,
	SkipUpgradeBuilding,
	BuyResource,
	BuyShield,
	SkipRequestTroops,
	FindBattle,
	RefillTrap,
	RemoveObstacle,
	SkipSharedTrainTroops,
	BoostBuilding,
	None,
	UpgradeHero,
	ExpandHomeland
}
