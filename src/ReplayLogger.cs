/// <summary>
/// Converts battle outcomes to and from JSON text for replays. GetReplayString logs a
/// battle-channel error and returns an empty string when the outcome has no input replay. Otherwise
/// it builds a SerializableOutcome and copies the donated troops of the initial defense and attack
/// states into new lists, leaving a list empty when its source is null, then serializes it.
/// GetOutcomeFromString deserializes the text and logs a warning on the replay channel when the
/// replay is null. It then builds and returns a BattleOutcome anyway.
/// </summary>
public class ReplayLogger
{
    public static string GetReplayString(BattleOutcome outcome)
    {
        string replayString = string.Empty;

        if (outcome.inputReplay == null)
        {
            Logger.ErrorCh("battle", ErrorCode.GAMELOGIC_ERROR, "Null inputReplay");
            return replayString;
        }

        SerializableOutcome serialOut = SerializableOutcome.CreateFromOutcome(outcome);

        serialOut.donatedDefenceTroops = new System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO>();
        if (outcome.inputReplay.initialDefenseState.donatedTroops != null)
        {
            foreach (var troop in outcome.inputReplay.initialDefenseState.donatedTroops)
            {
                serialOut.donatedDefenceTroops.Add(troop);
            }
        }

        serialOut.donatedAttackTroops = new System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO>();
        if (outcome.inputReplay.initialAttackState.donatedTroops != null)
        {
            foreach (var troop in outcome.inputReplay.initialAttackState.donatedTroops)
            {
                serialOut.donatedAttackTroops.Add(troop);
            }
        }

        replayString += JsonWrapper.Serialize(serialOut, null, true);

        return replayString;
    }

    public static BattleOutcome GetOutcomeFromString(string text)
    {
        SerializableOutcome deserializedOutcome = JsonWrapper.Deserialize<SerializableOutcome>(text, true);

        if (deserializedOutcome.replay == null)
        {
            Logger.WarnCh("replay", "Null replay found in outcome:\n" + text);
        }

        BattleOutcome outcome = deserializedOutcome.CreateBattleOutcome();

        return outcome;
    }
}
