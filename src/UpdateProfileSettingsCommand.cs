/*
 * Records an UPDATE_PROFILE_SETTING audit change carrying the given settings object as passed,
 * with no local state change.
 */
using com.torvinex.panda.proto;

public class UpdateProfileSettingsCommand : AuditChangeCommand
{
	private ProfileSettingsTO settings;

	public UpdateProfileSettingsCommand(ProfileSettingsTO settings)
	{
		this.settings = settings;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		UpdateProfileSettingAuditChange auditChange = new UpdateProfileSettingAuditChange();
		auditChange.settings = settings;
		baseAuditChange.type = AuditChangeType.UPDATE_PROFILE_SETTING;
		baseAuditChange.updateProfileSetting = auditChange;
	}
}
