/*
 * Shows a resource collect icon over a gathering building and handles taps to gather. The icon
 * appears once server time reaches iconShowTime, the owner can gather, and its amount is positive.
 * iconShowTime is lastGatherTime plus a delay. It is recomputed at Start, after each successful
 * gather, and on structure state changes when Start found the building not yet gatherable. A
 * release gathers, then plays the sound and spring effect and floats the gathered amount away.
 */
using System;
using UnityEngine;

public class GatherableComponent : BaseWorldComponent 
{
	public GatherResourceComponent owner;

	private DateTime iconShowTime;
	private ResourceCollectUI collectIcon;
    /// <summary>
    /// Seconds after the last gather before the icon may show; a template showCollectTime of 0 or
    /// more replaces the default of 60.
    /// </summary>
    private float iconShowTimeDelay = 60f;

	void Start()
	{
		BuildingTemplate template = owner.parentEntity.template as BuildingTemplate;
		// A negative or missing showCollectTime keeps the default delay.
		if (template != null && template.showCollectTime >= 0)
		{
			this.iconShowTimeDelay = template.showCollectTime;
		}


        if (this.owner.CanGather() && !this.owner.parentEntity.ShouldLookDestroyed())
        {
            this.UpdateIconShowTime();
        }
        else
        {
            // MaxValue keeps the icon hidden until the build finishes (its state change event) and
            // sets a real show time.
            this.iconShowTime = DateTime.MaxValue;
            this.owner.parentEntity.StructureComponent.onAnyStateChange += this.UpdateIconShowTime;
        }
	}

	public void Update()
	{
		if (ShouldShowIcon())
		{
			ShowIcon();
		}
		else
		{
			HideIcon();
		}
	}

    private bool IsSelectableHandle()
    {
        return !ShouldShowIcon();
    }

	void OnMouseUpAsButton()
	{
        if (WorldView.current.CanProcessWorldUiInteraction)
        {
            OnUIPress(false);
        }
    }

	public void OnUIPress(bool pressed)
	{
		// Gathering needs a release, CanGather, the icon's show conditions, storage not full, and
		// the edit-mode icon check.
		if (!pressed && this.owner.CanGather() && ShouldShowIcon() && !owner.IsResourceFull() && CanGatherInEditMode())
		{
			int resAmount = owner.Gather();

            // Sound, effects and the timer reset happen only when something was gathered; a zero
            // result leaves iconShowTime unchanged.
            if (resAmount > 0)
            {
                string soundName = ResourceTypesUtil.GetSoundName(owner.type);
                SoundEngine.PostEvent(soundName + "_collect");

                this.UpdateIconShowTime();

                Cost cost = new Cost(resAmount, owner.type);
                StructureViewComponent viewComponent = GetComponent<StructureViewComponent>();
                viewComponent.DoResourceSpringEffect(cost, "collect");

                FloatAwayCost.CreateForCost(cost, this.transform);
            }
		}
	}

    private bool CanGatherInEditMode()
    {
        if (this.TileEntity != null && this.TileEntity.parentTileMap != null && this.TileEntity.parentTileMap.IsEditMode())
        {
            if (collectIcon != null && collectIcon.gameObject.activeInHierarchy)
            {
                return true;
            }

            return false;
        }

        return true;
    }

	public void OnMouseUpOnIcon()
	{
		OnMouseUpAsButton();
	}	

    public bool CanGatherNow()
    {
        return ShouldShowIcon();
    }

	public bool ShouldShowIcon()
	{
        if (this.TileEntity != null && this.TileEntity.InHoldingArea)
        {
            return false;
        }

		if (ServerTime.GetInstance() != null && this.owner != null)
		{
			// If the last gather was at time T and the delay is 60, this is false until T plus 60
			// seconds, and also false whenever the amount is zero.
			return (ServerTime.GetInstance().GetCurrentTime().CompareTo(this.iconShowTime) >= 0 &&
			        this.owner.CanGather() && this.owner.GetResourceAmount() > 0);
		}

		return false;
	}

	private void ShowIcon()
	{
		if (this.collectIcon == null)
		{
			this.collectIcon = ResourceCollectUI.CreateForStructure(this.owner, this.transform);
		}

        this.collectIcon.SetHidden(false);
	}

	private void HideIcon()
	{
		if (this.collectIcon)
		{
            this.collectIcon.SetHidden(true);
        }
	}

	private void UpdateIconShowTime()
    {
        // Recomputed only in Canvas mode; otherwise iconShowTime keeps its earlier value, which
        // stays MaxValue if Start set it.
        if ((this.getWorld().mode == TileWorldMode.Canvas))
        {
            this.iconShowTime = this.owner.lastGatherTime.AddSeconds(iconShowTimeDelay);
        }
	}
}
