/*
 * Camp slot for one troop type that shows its portrait, cost and shared queue state. SetupForTroop
 * must run first, since it stores the profile and template that Update, the click handlers and
 * UpdateProgress pass to SharedTroopQueueHelper; Update then re-polls the production status every
 * frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TroopCampTrainSymbol : TroopDisplaySymbol
{
    public CurrencyLabelSymbol CostLabel;

    public Color ReadyTextColor = Color.white;
    public Color ProducingTextColor = new Color(1.0f, 0.5f, 0.5f);

    public Color ReadyFillColor = Color.gray;
    public Color ProducingFillColor = Color.gray;

    public GameObject RemoveButton;
    public ScaleToFitUISprite PortraitSprite;
    public ScaleToFitUISprite PortraitSpriteFill;
    public List<GameObject> DojoTicks;

    public Action OnTrainClicked;
    public Action OnCancelClicked;

    private UserProfile profile;

    public void SetupForTroop(UserProfile profile, TroopTemplate template)
    {
        this.profile = profile;
        this.template = template;

        if (PortraitSprite)
        {
            PortraitSprite.ChangeSpriteUsingPath(template.uiImageSmall);
        }

        if (PortraitSpriteFill)
        {
            PortraitSpriteFill.ChangeSpriteUsingPath(template.uiImageSmall);
        }

        if (CostLabel)
        {
            CostLabel.SetCost(template.purchaseCost);
        }

        UpdateProgress();
    }

    public void Update()
    {
        UpdateProgress();
    }

    public void OnClick()
    {
        SharedTroopQueueHelper.Queue(profile, template);
    }

    public void OnRemoveClicked()
    {
        SharedTroopQueueHelper.DeQueue(profile, template);
    }

    private void UpdateProgress()
    {
        var status = SharedTroopQueueHelper.GetProductionStatus(profile, template);

        // When a fill sprite is present, the base portrait is tinted by queue state and the fill
        // shows the production percent.
        if (PortraitSpriteFill)
        {
            PortraitSprite.GetSprite().color = (status.queued > 0) ? ProducingFillColor : ReadyFillColor;
            PortraitSpriteFill.GetSprite().fillAmount = status.percent;
        }

        // Queued troops show the raw total as text; otherwise the total goes through the inherited
        // SetCount.
        if (status.queued > 0)
        {
            countLabel.text = status.total.ToString();
        }
        else
        {
            SetCount(status.total);
        }

        // Text color follows the same queued test as the fill tint.
        countLabel.color = (status.queued > 0) ? ProducingTextColor : ReadyTextColor;

        // The first productions ticks are lit: with 4 ticks and 2 productions, ticks 0 and 1 show
        // while 2 and 3 hide.
        for (int i = 0; i < DojoTicks.Count; i++)
        {
            DojoTicks[i].SetActive(i < status.productions);
        }

        // For some reason you can tell a cancel is required by having queued troops without productions taking off...
        UIUtils.SetActiveIfExists(RemoveButton, status.queued > 0);
    }
}
