/*
 * Logs, on the PersonalPerk debug channel, the perks of whatever damages the parent tile entity.
 * Init subscribes the handler to the parent's damage event and Destroy removes it before base
 * teardown, so the two must stay paired.
 */
using System.Text;

public class OnDamagePerkLogger : TileEntityComponent {
    public OnDamagePerkLogger() {
    }

    public static void AddToTileEnity(TileEntity entity) {
    }

    public override void Init() {
        base.Init();
        parent.onDamage += HandleTileEntityOnDamage;
    }
    
    public override void Destroy() {
        parent.onDamage -= HandleTileEntityOnDamage;
        base.Destroy();
    }

    private void HandleTileEntityOnDamage(TileEntity entity, float amount, DamageFlags damageFlags, TileEntity attacker) {
        // A projectile is swapped for the entity that fired it, so the log lists the shooter's
        // perks rather than the projectile's.
        if (attacker.template is ProjectileTemplate) {
            ProjectileEntityComponent projectileComponent = attacker.FindComponentType<ProjectileEntityComponent>();

            attacker = projectileComponent.projectileParent;
        }
        if (attacker != null) {
            if (attacker.Parameters.Perks != null && attacker.Parameters.Perks.Count > 0) {
                StringBuilder sb = new StringBuilder();
                attacker.Parameters.Perks.ForEach(obj => {
                    // Each perk prints as (property x multiplier + constant); a multiplier of 1.5
                    // and constant 10 on property P gives (Px1.5+10).
                    sb.Append("(" + obj.refProperty + "x" + obj.multiplier + "+" + obj.constant + ") ");
                });
                Logger.DebugCh("PersonalPerk", entity.Parameters.RefId + " recieved " + amount + " damange from " + attacker.Parameters.RefId + ":" + sb);
            }
        }
    }
}
