/// <summary>
/// The three phases of a battle, in order: before, during and after.
/// </summary>
public enum BattleState
{
	BattleState_PreBattle,
	BattleState_Battle,
	BattleState_PostBattle
}
