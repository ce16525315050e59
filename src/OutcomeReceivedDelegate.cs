/// <summary>
/// The outcome of a recovered battle.
/// </summary>
public delegate void OutcomeReceivedDelegate(BattleOutcome outcome);
