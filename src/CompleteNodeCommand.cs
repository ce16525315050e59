/*
 * Records a completed node in two steps. First it updates the local profile: it reads the stored
 * progress for the node's template, lets the node work out the new progress, and saves it back.
 * Then it copies that progress and the node's spending into a CompleteNodeAuditChange for the
 * remote side. The spending covers troops by type, donated troops, hero damage and bonus camps.
 * The caller's BaseAuditChange carries that record on return.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Command to update our reference to a given node that has been completed
/// </summary>
public class CompleteNodeCommand : AuditChangeCommand
{
    private UserProfile profile;
    private Node node;

    public CompleteNodeCommand(UserProfile profile, Node node)
    {
        this.profile = profile;
        this.node = node;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Get the pre-existing progress of this node
        NodeProgression nodeProgression = profile.NodeProgression;
        // Progress is keyed by the node template id, not the node itself, so nodes that share a
        // template share one entry.
        NodeProgress currentProgress = nodeProgression.GetNodeProgress(node.nodeTemplate.id);

        // The node needs the previous progress to build the new one. That is why this read comes
        // before SetNodeProgress overwrites the entry.
        NodeProgress newProgress = node.ProcessCompletionGivenPreviousProgress(profile, currentProgress);

        nodeProgression.SetNodeProgress(newProgress);

        CompleteNodeAuditChange change = new CompleteNodeAuditChange();
        NodeProgressTO progressTO = new NodeProgressTO();
        progressTO = newProgress.PopulateToTransferObject(progressTO);
        change.nodeProgress = progressTO;

        Dictionary<string, int> troopsSpent = node.GetTroopsSpent();
        // A null from any of the node's getters simply leaves that list in the audit change empty.
        if (troopsSpent != null)
        {
            foreach (KeyValuePair<string, int> pair in troopsSpent)
            {
                SpentTroopTypeTO troopTypeTO = new SpentTroopTypeTO();
                troopTypeTO.troopType = pair.Key;
                troopTypeTO.quantity = pair.Value;

                change.troopsSpent.Add(troopTypeTO);
            }
        }


        change.attackDonatedTroopsUsed = node.GetAttackDonatedTroopsUsed();

        List<HeroDamageTO> heroDamageTaken = node.GetHeroDamageTaken();
        if (heroDamageTaken != null)
        {
            foreach (HeroDamageTO heroDamagelude in heroDamageTaken)
            {
                // Each entry is copied into a fresh transfer object rather than adding the node's
                // own instances. The same pattern applies to spent camps below.
                HeroDamageTO heroDamageLude = new HeroDamageTO();
                heroDamageLude.heroId = heroDamagelude.heroId;
                heroDamageLude.healthRemaining = heroDamagelude.healthRemaining;

                change.heroDamageTaken.Add(heroDamageLude);
            }
        }

        List<SpentCampTO> spentBonusCamps = node.GetSpentBonusCamps();
        if (spentBonusCamps != null)
        {
            foreach (SpentCampTO spentCamp in spentBonusCamps)
            {
                SpentCampTO spentCampTO = new SpentCampTO();
                spentCampTO.buildingId = spentCamp.buildingId;
                spentCampTO.troopCount = spentCamp.troopCount;
                spentCampTO.troopId = spentCamp.troopId;

                change.spentCamps.Add(spentCampTO);
            }
        }

        // Setting the type together with the matching payload field tells the receiver which
        // payload to read.
        baseAuditChange.type = AuditChangeType.CompleteNode;
        baseAuditChange.completeNode = change;
    }

    protected override bool HasTroopValidation()
    {
        return true;
    }
}
