/// <summary>
/// Categories under which a troop is spent, from Regular to Trigger_enemy.
/// </summary>
public enum SpendTroopType
{
	Regular,
	Free,
	Siege,
	Hero,
	Bonus,
	Donated,
	BATTLE_MACRO,
	BATTLE_MACRO_ENEMY,
	Trigger_enemy
}
