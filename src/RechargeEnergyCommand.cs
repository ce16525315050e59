/// <summary>
/// Applies an energy recharge locally and records the energy state before and after it in an
/// ENERGY_RECHARGE audit. With a null energy state, the audit is still filled, but its recharge
/// change is empty.
/// </summary>
public class RechargeEnergyCommand : AuditChangeCommand
{
    private EnergyState energy;

    public RechargeEnergyCommand(EnergyState e)
    {
        energy = e;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        global::com.torvinex.panda.proto.RechargeEnergyAuditChange recharge = new global::com.torvinex.panda.proto.RechargeEnergyAuditChange();

       
        if (energy != null)
        {
            recharge.oldEnergyState = energy.CreateTo();
            // apply recharge to alter right away since we are running locally
            energy.ApplyRecharge();

            // This snapshot is taken after ApplyRecharge, so the pair shows exactly what the
            // recharge changed.
            recharge.newEnergyState = energy.CreateTo();
        }
        
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.ENERGY_RECHARGE;
        baseAuditChange.rechargeEnergy = recharge;
    }
}
