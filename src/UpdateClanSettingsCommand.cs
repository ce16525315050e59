/*
 * Applies clan setting changes locally and records them in an UPDATE_CLAN_SETTINGS audit change.
 * execute compares each target field with the clan's current settings, copies any differences into
 * them, and clears unchanged description, MotD and website targets to null so the audit carries
 * only what changed. The base execution runs only when some field or the flag actually changed.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class UpdateClanSettingsCommand : AuditChangeCommand
{
	private Clan clan;
	private AllianceSettings targetSettings;
	/// <summary>
	/// Set during execute; true when any setting or the flag differed.
	/// </summary>
	private bool changed;

	public UpdateClanSettingsCommand(Clan clan, AllianceSettings targetSettings)
	{
		this.clan = clan;
		this.targetSettings = targetSettings;
	}

	public UpdateClanSettingsCommand(Clan clan, ClanFlagSettingTO flagSetting)
	{
		this.clan = clan;
		// Flag-only update: every other target field is taken from the clan's current settings.
		targetSettings = new AllianceSettings(null);
		targetSettings.clanDescription = clan.ClanSettings.clanDescription;
		targetSettings.clanMotD = clan.ClanSettings.clanMotD;
		targetSettings.clanWebsite = clan.ClanSettings.clanWebsite;
		targetSettings.clanType = clan.ClanSettings.clanType;
		targetSettings.flagSetting = new FlagSettings(flagSetting);
	}

	public override void execute()
	{
		AllianceSettings currentSettings = clan.ClanSettings;
		changed = false;
		// Strings compare by value here, so an identical description is treated as unchanged.
		if (currentSettings.clanDescription != targetSettings.clanDescription)
		{
			changed = true;
			currentSettings.clanDescription = targetSettings.clanDescription;
		}
		else
		{
			targetSettings.clanDescription = null;
		}
		if (currentSettings.clanMotD != targetSettings.clanMotD)
		{
			changed = true;
			currentSettings.clanMotD = targetSettings.clanMotD;
		}
		else
		{
			targetSettings.clanMotD = null;
		}
		if (currentSettings.clanWebsite != targetSettings.clanWebsite)
		{
			changed = true;
			currentSettings.clanWebsite = targetSettings.clanWebsite;
		}
		else
		{
			targetSettings.clanWebsite = null;
		}
		// Unlike the string fields, an unchanged clanType is left in the target rather than
		// cleared.
		if (currentSettings.clanType != targetSettings.clanType)
		{
			changed = true;
			currentSettings.clanType = targetSettings.clanType;
		}
		// The flag is applied through the clan, which reports whether anything changed; |= keeps
		// an earlier true.
		changed |= clan.ApplyNewClanFlagSettings(targetSettings.flagSetting.CreateTO());
		if (changed)
		{
			base.execute();
		}
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// Writes the target clan type to the Unity console.
		Debug.Log(targetSettings.clanType);
		UpdateClanSettingsAuditChange auditChange = new UpdateClanSettingsAuditChange();
		auditChange.clanSettings = targetSettings.GetTO();
		baseAuditChange.type = AuditChangeType.UPDATE_CLAN_SETTINGS;
		baseAuditChange.updateClanSettings = auditChange;
	}
}
