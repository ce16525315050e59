/*
 * Runs one timed resource conversion on a building. Starting spends the template's input resource
 * and sets an end time; claiming clears that time and grants the output; skipping moves the end
 * time to now in exchange for a cost. The conversion state is worked out only from the nullable
 * end time compared with server time. After each change, UpdateParentState copies that state onto
 * the parent entity and raises OnStateChanged. The public Start, Claim and Skip methods only build
 * and execute command objects, while the Do methods change the timer and resources themselves.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class ConversionBuildingComponent : TileEntityComponent
{
    public event Action OnStateChanged;

    /// <summary>
    /// Null or DateTime.MinValue means not converting, a time before server now means ready to
    /// collect, and any other value means in progress.
    /// </summary>
    private DateTime? conversionEndTime;

    ConversionTemplate conversionTemplate;

    public ConversionBuildingComponent(ConversionTemplate conversion)
    {
        conversionTemplate = conversion;
    }

    public override void PopulateFromTransferObject(BuildingTO to)
    {
        // A zero finish time leaves the field untouched, so loading never clears an end time that
        // is already set.
        if (to.conversionFinishTime != 0)
        {
            conversionEndTime = DateUtils.UnixTimeStampToDateTime(to.conversionFinishTime);
        }
    }

    public override BuildingTO PopulateToTransferObject(BuildingTO to)
    {
        // With no end time the transfer object's finish time is returned unchanged rather than set
        // to zero.
        if (conversionEndTime != null)
        {
            to.conversionFinishTime = DateUtils.DateTimeToUnixMSTimestamp(conversionEndTime.Value);
        }
        return to;
    }

    public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
    {
        // always populate the base!
        base.PopulateComponentsForGameObject(gameObject, mode);

        // attach the view component in the default mode
        if (mode == TileWorldMode.Canvas)
        {
            // Only Canvas mode gets the view component, and the owner link lets that view reach
            // this component.
            ConversionBuildingViewComponent viewComponent = gameObject.AddComponent<ConversionBuildingViewComponent>();
            viewComponent.owner = this;
        }
    }

    public override void Init()
    {
        // Brings the parent's Active or Idle state into line with any end time loaded before Init.
        UpdateParentState();
    }

    public ConversionState GetConversionState()
    {
        // The comparison is a strict less-than, so an end time exactly equal to the current server
        // time still counts as in progress.
        if (conversionEndTime == null || conversionEndTime == DateTime.MinValue)
        {
            return ConversionState.notConverting;
        }
        else if (conversionEndTime < ServerTime.GetInstance().GetCurrentTime())
        {
            return ConversionState.readyToCollect;
        }
        else
        {
            //Converting
            return ConversionState.conversionInProgress;
        }
    }

    /// <summary>
    /// Maps in progress to Active and every other state to Idle, skipping the parent when it is
    /// missing or under construction, but the event is raised in every case.
    /// </summary>
    private void UpdateParentState()
    {
        // make sure we don't update the state if the underlying building is under construction
        if (parent != null && parent.GetState() != TileEntityStateType.TileEntityState_Underconstruction)
        {
            ConversionState conversionState = GetConversionState();
            if (conversionState == ConversionState.conversionInProgress)
            {
                parent.SetState(TileEntityStateType.TileEntityState_Active);
            }
            else
            {
                parent.SetState(TileEntityStateType.TileEntityState_Idle);
            }
        }

        if (OnStateChanged != null)
        {
            OnStateChanged();
        }
    }

    public void StartConversion()
    {
        StartConversionCommand command = new StartConversionCommand(this);
        command.execute();
    }

    public void DoStartConversion()
    {
        // With no template nothing is spent and no end time is set, but the parent state is still
        // refreshed.
        if (conversionTemplate != null)
        {
            // Deduct the input resources.
            ResourceTypes inputType = ResourceTypesUtil.ResourceFromString(conversionTemplate.inputResource);
            // For example, a conversionDurationSeconds of 3600 puts the end time one hour after
            // the current server time.
            Cost inputResource = new Cost(conversionTemplate.inputResourceAmount, inputType);
            GameManager.instance.profile.SpendResource(inputResource);

            // Set when the conversion will be finished.
            conversionEndTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(conversionTemplate.conversionDurationSeconds);
        }

        UpdateParentState();
    }

    public void ClaimConversion()
    {
        ClaimConversionCommand claimCommand = new ClaimConversionCommand(this, GameManager.instance.profile);
        claimCommand.execute();
    }

    /// <summary>
    /// The end time is cleared before the output is granted, and this method does not check
    /// CanGather itself.
    /// </summary>
    public void DoClaimConversion()
    {
        // Reset the timer since the player has received their resources.
        conversionEndTime = null;

        // Give the player their resources.
        if (conversionTemplate != null)
        {
            ResourceTypes claimReturn = ResourceTypesUtil.ResourceFromString(conversionTemplate.outputResource);
            Cost claimResource = new Cost(conversionTemplate.outputResourceAmount, claimReturn);
            GameManager.instance.profile.AddResource(claimResource);
        }

        UpdateParentState();
    }

    public void SkipConversion()
    {
        SkipConversionCommand command = new SkipConversionCommand(this, conversionTemplate);
        command.execute();
    }

    /// <summary>
    /// The cost comes from the caller, typically as computed by GetCostToSkip, and this method only
    /// applies it.
    /// </summary>
    public void DoSkipConversion(Cost cost)
    {
        // Bring forward end of conversion.
        conversionEndTime = ServerTime.GetInstance().GetCurrentTime();

        // Deduct cost.
        GameManager.instance.profile.SpendResource(cost);

        UpdateParentState();
    }

    public int GetSecondsRemaining()
    {
        // Floors the remaining time: an end 90.7 seconds away gives 90, an end already passed
        // gives a negative number, and no end time gives 0.
        if (conversionEndTime != null)
            return Mathf.FloorToInt((float)((TimeSpan)(conversionEndTime.Value - ServerTime.GetInstance().GetCurrentTime())).TotalSeconds);
        else
            return 0;
    }

    public Cost GetCostToSkip()
    {
        // The price depends only on the remaining seconds, which can be zero or negative once the
        // conversion has finished.
        return ConversionBuildingAlgorithm.GetCostForTimeToSkip(GetSecondsRemaining());
    }

    public Cost GetCostToStartConverting()
    {
        // Returns null when there is no template, so callers must handle a missing cost.
        if (conversionTemplate != null)
            return new Cost(conversionTemplate.inputResourceAmount, ResourceTypesUtil.ResourceFromString(conversionTemplate.inputResource));
        else
            return null;
    }

    public Cost GetClaimAmount()
    {
        ResourceTypes claimedResourceType = ResourceTypesUtil.ResourceFromString(conversionTemplate.outputResource);
        Cost claimCost = new Cost(conversionTemplate.outputResourceAmount, claimedResourceType);
        return claimCost;
    }

    public bool CanGather()
    {
        // True only after the end time has passed, matching the state in which claiming makes
        // sense.
        return GetConversionState() == ConversionState.readyToCollect;
    }

    public ConversionTemplate GetConversionTemplate()
    {
        return conversionTemplate;
    }

    public System.TimeSpan GetTimeToConvert()
    {
        return TimeSpan.FromSeconds(conversionTemplate.conversionDurationSeconds);
    }
}
