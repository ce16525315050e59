/*
 * Base for commands that change the player's profile and report the change as an audit. execute
 * snapshots level, XP and resources, and owned troops when enabled, into a BaseAuditChange. It
 * then lets the subclass apply its change and fill in the audit type and details, then snapshots
 * the same values again. The before and after text is written to the "audit" log channel, and the
 * finished audit goes to GameManager.sendAuditChange. Subclasses tune this through the virtual
 * hooks and must implement executeAndPopulateAuditForRemote.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using System.Text;

public abstract class AuditChangeCommand : ServerCommand
{
    /// <summary>
    /// Key passed to StringUtils to build and append to the log text for this command's audit.
    /// </summary>
    private readonly String STRING_ID = typeof(AuditChangeCommand).Name;

    protected AuditChangeCommand()
    {
    }

    public override void execute()
    {
        string cmdString = "Executing: \n" + this.GetType();
        StringBuilder builder = StringUtils.CreateStringBuilder(STRING_ID);

        BaseAuditChange auditChange = new BaseAuditChange();
        UserProfile profile = GameManager.instance.profile;

        // Snapshots must come before executeAndPopulateAuditForRemote; taken afterwards, "before"
        // would already include the change.
        if (HasBasicValidation())
        {
            StringUtils.Append(STRING_ID, "\n");
            auditChange.levelBefore = profile.Level.Level;
            auditChange.xpBefore = profile.Level.XP;
            // Resource entries follow RecordResources' order, so before and after lists line up by
            // index while feature flags stay unchanged between the two calls.
            auditChange.resourcesBefore.AddRange(RecordResources(profile));

            StringUtils.Append(STRING_ID, "\n Level before: ", auditChange.levelBefore.ToString(), "\n XP before: ", auditChange.xpBefore.ToString() );
            for (int i = 0; i < auditChange.resourcesBefore.Count; i++)
            {
                ResourceTO res = auditChange.resourcesBefore[i];
                StringUtils.Append(STRING_ID, "\n ", res.resourceType.ToString(), " before: ", res.amount.ToString() );
            }
        }

        // Troop snapshots are off unless a subclass overrides HasTroopValidation to return true.
        if (HasTroopValidation())
        {
            auditChange.troopsBefore.AddRange(profile.GetOwnedTroopTOs());
        }

        // The subclass both applies the change and sets the audit's type and payload here.
        this.executeAndPopulateAuditForRemote(auditChange);

        if (HasBasicValidation())
        {
            StringUtils.Append(STRING_ID, "\n");
            auditChange.levelAfter = profile.Level.Level;
            auditChange.xpAfter = profile.Level.XP;
            auditChange.resourcesAfter.AddRange(RecordResources(profile));

            StringUtils.Append(STRING_ID, "\n Level after: ", auditChange.levelAfter.ToString(), "\n XP after: ", auditChange.xpAfter.ToString() );
            for (int i = 0; i < auditChange.resourcesAfter.Count; i++)
            {
                ResourceTO res = auditChange.resourcesAfter[i];
                StringUtils.Append(STRING_ID, "\n ", res.resourceType.ToString(), " after: ", res.amount.ToString() );
            }
        }

        if (HasTroopValidation())
        {
            auditChange.troopsAfter.AddRange(profile.GetOwnedTroopTOs());
        }

        // ShouldLog only controls the debug log; the audit is sent either way.
        if ( ShouldLog() )
        {
            Logger.DebugCh("audit", builder.ToString() );
        }

        // A false return is logged only; afterExecute still runs.
        if (GameManager.instance.sendAuditChange(auditChange) == false)
        {
            Logger.DebugCh("audit", "Audit not enabled" );
        }

        // Hook that runs last, after the audit has been handed to sendAuditChange.
        this.afterExecute();
    }

    protected virtual bool ShouldLog()
    {
        return true;
    }

    protected virtual void afterExecute()
    {
    }

    /// <summary>
    /// Returns three to five entries: Liquid, Solid and Premium every time, then Gas and Gold only
    /// when their validation feature flags are on.
    /// </summary>
    private List<ResourceTO> RecordResources(UserProfile profile)
    {
        List<ResourceTO> resources = new List<ResourceTO>();
        ResourceTO resourceTO = new ResourceTO();

        resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypes.Liquid);
        resourceTO.amount = profile.GetResource(ResourceTypes.Liquid);
        resources.Add(resourceTO);

        resourceTO = new ResourceTO();
        resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypes.Solid);
        resourceTO.amount = profile.GetResource(ResourceTypes.Solid);
        resources.Add(resourceTO);

        resourceTO = new ResourceTO();
        resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypes.Premium);
        resourceTO.amount = profile.GetResource(ResourceTypes.Premium);
        resources.Add(resourceTO);

        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GasCurrencyValidation) == true)
        {
            resourceTO = new ResourceTO();
            resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypes.Gas);
            resourceTO.amount = profile.GetResource(ResourceTypes.Gas);
            resources.Add(resourceTO);
        }

        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GoldCurrencyValidation) == true)
        {
            resourceTO = new ResourceTO();
            resourceTO.resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypes.Gold);
            resourceTO.amount = profile.GetResource(ResourceTypes.Gold);
            resources.Add(resourceTO);
        }

        return resources;
    }

    /// <summary>
    /// Overriding this to return false skips the level, XP and resource snapshots and their log
    /// lines.
    /// </summary>
    protected virtual bool HasBasicValidation()
    {
        return true;
    }

    protected virtual bool HasTroopValidation()
    {
        return false;
    }

    /// <summary>
    /// Must apply the change to the profile and set baseAuditChange's type and matching detail
    /// field.
    /// </summary>
    public abstract void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange);
}
