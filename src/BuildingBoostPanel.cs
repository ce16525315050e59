/*
 * Dialog to boost a building tile. Show adds the dialog prefab at the top of the UI root and
 * assigns the entity and close callback right away, so Start can read the entity when it runs.
 * Start fills the description, cost, duration and a progress bar from the building's boost
 * template. Confirm and Cancel both end in Close, which fires the callback once and destroys the
 * dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingBoostPanel : MonoBehaviour 
{
    public TileEntity entity;
    public UIImageWithPathSymbol Icon;
    public UILabel timeLabel;
    public UILabel statLabel;
    public UILabel descLabel;
    public CurrencyButtonSymbol ConfirmButton;
    public ProgressBarViewComp ProgressBar;

    private System.Action OnClose; 
    void Start () 
    {
        if (entity != null)
        {
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                com.torvinex.panda.proto.BuildingBoostTemplate boostTemplate = buildingTemplate.BoostTemplate;
                if (boostTemplate != null)
                {
                    if (descLabel)
                    {
                        descLabel.text = Lang.GetString(boostTemplate.boostDescKey);

                        // The cost is set only when the description label exists.
                        ConfirmButton.SetCost(buildingTemplate.BoostCost);
                    }
                    
                    if (timeLabel)
                    {
                        // BoostTimeSecs is turned into a TimeSpan, then into friendly text for the
                        // time placeholder.
                        System.TimeSpan span = System.TimeSpan.FromSeconds(buildingTemplate.BoostTimeSecs);
                        timeLabel.text = Lang.GetString("BoostTimeString", new Dictionary<string, string>() { { "time", DateUtils.CreateFriendlyTimeSpanString(span, false) } });
                    }

                    PopulateProgressBar(buildingTemplate, boostTemplate);
                }
            }
        }
    }

    /// <summary>
    /// Current falls back to 0 when there is no current value. For stats where lower is better,
    /// both calls get current as their second argument: SetSecondaryValue(next, current) and
    /// SetValue(max, current). Otherwise they get max: SetValue(current, max) and
    /// SetSecondaryValue(next, max). Example: current 20, next 25, max 40 gives main 20 against 40
    /// and secondary 25 against 40.
    /// </summary>
    private void PopulateProgressBar(BuildingTemplate template, com.torvinex.panda.proto.BuildingBoostTemplate boost)
    {
        EntityInfoDiffRange boostDiff = InfoDisplayUtil.GetBoostDiff(template, boost);
        if (boostDiff.Next != null && ProgressBar != null)
        {
            float currentValue = boostDiff.Current != null ? boostDiff.Current.Value : 0.0f;
            EntityInfoItem info = boostDiff.Next;
            float secondaryValue = boostDiff.Next.Value;
            float mainValue = boostDiff.Max.Value;

            if (boostDiff.Current != null && boostDiff.Current.LowerIsBetter) 
            {
                ProgressBar.SetSecondaryValue(secondaryValue, currentValue);
                ProgressBar.SetValue(mainValue, currentValue);
            }
            else
            {
                ProgressBar.SetValue(currentValue, mainValue);
                ProgressBar.SetSecondaryValue(secondaryValue, mainValue);
            }

            // The value text comes from the next entry, given the difference string between
            // current and next.
            ProgressBar.SetValueString(info.GetLocalisedValue(EntityInfoItem.GetLocalisedValueDiffString(currentValue, secondaryValue)));

            if (statLabel != null && boostDiff.Current != null)
            {
                statLabel.text = boostDiff.Current.GetLocalName();
            }

            if (Icon != null && boostDiff.Current != null)
            {
                Icon.SetPath(boostDiff.Current.Icon);
            }
        }
    }

    public void ConfirmClicked()
    {
        // The boost command runs, and the dialog closes, only through the last delegate passed to
        // RequirementNotMetDialog.TryOperation along with the CanBoostBuilding check.
        RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanBoostBuilding(GameManager.instance.profile, entity), null, null, () =>
        {
            BuildingBoostCommand boostCommand = new BuildingBoostCommand(GameManager.instance.profile, entity);
            boostCommand.execute();

            Close();
        });
    }

    public void CancelClicked()
    {
        Close();
    }

    public void Close()
    {
        // Skips everything once the dialog is destroyed. The callback is cleared after it runs, so
        // it fires at most once.
        if (this)
        {
            if(OnClose != null)
            {
                OnClose();
                OnClose = null;
            }

            Destroy(gameObject);
        }
    }

    public static void Show(TileEntity entity, System.Action onDone)
    {
        GameUiPanel confirmationPanel = RootUI.AddPanelToTopOfRoot("UI/BoostDialog");
        var confirmationDialog = confirmationPanel.GetComponent<BuildingBoostPanel>();

        confirmationDialog.entity = entity;
        // Adding to a null delegate makes OnClose equal to onDone.
        confirmationDialog.OnClose += onDone;
    }
}
