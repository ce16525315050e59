using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Sends every onboarding flag index on the profile so the server can correct stale values.
/// </summary>
public class SaveOnboardingFlagsCommand : AuditChangeCommand {

	public SaveOnboardingFlagsCommand()
	{
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        SaveOnboardingFlagsAuditChange saveOnboardingFlags = new SaveOnboardingFlagsAuditChange();

        // note we must send up these incorrect flags to server so it can correct their value,
        // and avoid the client getting in a stalemate/deadlock on updates
        List<string> flags = GameManager.instance.profile.GetOnboardingFlags();

        foreach (string flag in flags)
        {
            // int.Parse throws on a non-numeric flag, which aborts building the change. Negative
            // indices are dropped.
            int index = int.Parse(flag);
            if (index >= 0)
            {
                saveOnboardingFlags.flags.Add(index);
            }

        }

        baseAuditChange.type = AuditChangeType.SAVE_ONBOARDING_FLAGS;
        baseAuditChange.SaveOnboardingFlags = saveOnboardingFlags;
	}
}
