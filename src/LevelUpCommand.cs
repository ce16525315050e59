/*
 * Levels the profile up locally, then records a LEVEL_UP audit change whose initialXP is read
 * after LevelUp has run.
 */
using com.torvinex.panda.proto;

public class LevelUpCommand : AuditChangeCommand {
  private UserProfile profile;

  public LevelUpCommand(UserProfile profile) {
    this.profile = profile;
  }

  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange) {
    this.profile.Level.LevelUp();
    var levelUpAudit = new LevelUpAuditChange();
    levelUpAudit.initialXP = profile.Level.XP;
    baseAuditChange.type = AuditChangeType.LEVEL_UP;
    baseAuditChange.levelUp = levelUpAudit;
  }
}
