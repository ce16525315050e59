/*
 * Converts a BattleOutcome to and from a flatter object graph that keeps each defender building
 * with its resource list, the replay inputs, both player profiles and the donated troops on each
 * side. CreateFromOutcome reads all of these from the outcome's input replay and its initial
 * defense and attack states. CreateBattleOutcome goes the other way: it gives the stored outcome a
 * new replay and new initial states built from these fields, then returns that same outcome
 * instance.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

/// <summary>
/// Pairs a building with its resource list so the two are stored side by side.
/// </summary>
public class SerializableBuilding
{
    public BuildingTO building;
    public List<BuildingResourceTO> resources;
}

public class SerializableOutcome
{
    public BattleOutcome outcome;
    public List<SerializableBuilding> buildings;
    public List<BattleInputTO> replay;
    public ProfileTO defenderProfile;
    public ProfileTO attackerProfile;
    public List<TroopDonationTO> donatedDefenceTroops;
    public List<TroopDonationTO> donatedAttackTroops;

    public static SerializableOutcome CreateFromOutcome(BattleOutcome outcome)
    {
        var outcomeTO = new SerializableOutcome();
        outcomeTO.outcome = outcome;
        outcomeTO.buildings = new List<SerializableBuilding>();
        foreach (var building in outcome.inputReplay.initialDefenseState.world.buildings)
        {
            var serializableBuilding = new SerializableBuilding();
            serializableBuilding.building = building;
            // This holds the same list object as the building's own field, so after this method
            // the two are reference-equal.
            serializableBuilding.resources = building.resources;
            outcomeTO.buildings.Add(serializableBuilding);
        }

        outcomeTO.replay = outcome.inputReplay.PopulateToTransferObject(true).battleInputs;
        outcomeTO.defenderProfile = outcome.inputReplay.initialDefenseState.profile;
        outcomeTO.attackerProfile = outcome.inputReplay.initialAttackState.profile;
        // A null donation list on the source state becomes an empty list here, not null.
        outcomeTO.donatedDefenceTroops = new List<TroopDonationTO>();
        if (outcome.inputReplay.initialDefenseState.donatedTroops != null)
        {
            foreach (TroopDonationTO troopDonationTO in outcome.inputReplay.initialDefenseState.donatedTroops)
            {
                outcomeTO.donatedDefenceTroops.Add(troopDonationTO);
            }
        }
        outcomeTO.donatedAttackTroops = new List<TroopDonationTO>();
        if (outcome.inputReplay.initialAttackState.donatedTroops != null)
        {
            foreach (TroopDonationTO troopDonationTO in outcome.inputReplay.initialAttackState.donatedTroops)
            {
                outcomeTO.donatedAttackTroops.Add(troopDonationTO);
            }
        }

        return outcomeTO;
    }

    public BattleOutcome CreateBattleOutcome()
    {
        // Overwrites the replay of the held outcome object, so each call rebuilds its input replay
        // and initial states from these fields.
        outcome.inputReplay = new BattleInputReplay();
        outcome.inputReplay.PopulateFromBattleInputToList(this.replay);

        // Defender
        PlayerStateTO defenderState = new PlayerStateTO();
        defenderState.profile = this.defenderProfile;
        defenderState.world = new WorldTO();
        foreach (var building in this.buildings)
        {
            var buildingTO = building.building;
            if (buildingTO != null)
            {
                // Resources are copied into the building's list only when that list exists and is
                // a different object; reference-equal lists, as CreateFromOutcome produces, are
                // left untouched.
                if (buildingTO.resources != null && !ReferenceEquals(buildingTO.resources, building.resources))
                {
                    buildingTO.resources.Clear();
                    buildingTO.resources.AddRange(building.resources);
                }
                defenderState.world.buildings.Add(buildingTO);
            }

        }
        if (this.donatedDefenceTroops != null)
        {
            defenderState.donatedTroops.AddRange(this.donatedDefenceTroops);
        }

        // Attacker
        PlayerStateTO attackerState = new PlayerStateTO();
        // The attacker gets an empty world, since only defender buildings are stored.
        attackerState.world = new WorldTO();
        attackerState.profile = this.attackerProfile;
        if (this.donatedAttackTroops != null)
        {
            attackerState.donatedTroops.AddRange(this.donatedAttackTroops);
        }

        outcome.inputReplay.initialDefenseState = defenderState;
        outcome.inputReplay.initialAttackState = attackerState;
        
        return outcome;
    }
}
