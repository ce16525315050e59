/*
 * Shows either a claim icon or a countdown above a gacha structure, and handles taps to claim.
 * Update checks ShouldShowIcon every frame. When it holds, the collect icon is shown and the
 * countdown hidden; otherwise the icon is hidden and the countdown is built on first need and
 * shown only while the owner can claim before expiry. A release claims when the show conditions
 * hold and, in edit mode, only if the icon is visible; it then plays a sound and spawns a
 * firework.
 */
using System;
using UnityEngine;

public class GachaClaimComponent : BaseWorldComponent 
{
	public GachaComponent owner;

	private GachaCollectUI collectIcon;
    private IconWithTextUI countdownTimer;

	void Start()
	{ 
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
        // Requires ShouldShowIcon as well as CanClaim, so a tap while the countdown is running
        // does nothing.
        if (!pressed && this.owner.CanClaim() && ShouldShowIcon() && CanGatherInEditMode())
        {
			SoundEngine.PostEvent("building_finish");
            SpawnFirework();
            owner.Claim ();
        }
	}

    private bool CanGatherInEditMode()
    {
        // In edit mode a claim needs the collect icon active in the hierarchy; outside edit mode
        // it is always allowed.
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
		OnMouseUpAsButton ();
	}	

    public bool CanGatherNow()
    {
        return ShouldShowIcon();
    }

	public bool ShouldShowIcon()
	{
        // Entities in the holding area never show the icon.
        if (this.TileEntity != null && this.TileEntity.InHoldingArea)
        {
            return false;
        }

		if (ServerTime.GetInstance() != null && owner != null)
		{
            // Three conditions must all hold: the owner can claim, server time has reached
            // nextClaimTime, and there is time to claim before expiry. A missing ServerTime or
            // owner gives false.
            if (owner.CanClaim() && ServerTime.GetInstance().GetCurrentTime().CompareTo(owner.nextClaimTime) >= 0 
                && owner.HaveTimeToClaimBeforeExpires())
            {
				return true;
			}

			return false;			
		}

		return false;
	}

	private void ShowIcon()
	{
		if (collectIcon == null)
		{
            collectIcon = GachaCollectUI.CreateForStructure(this.owner, transform);
        }

        collectIcon.SetHidden(false);

        if (countdownTimer != null)
        {
            UIUtils.SetActiveIfExists(countdownTimer.gameObject, false);
        }
	}

	private void HideIcon()
	{
        if (collectIcon)
        {
            collectIcon.SetHidden(true);
        }

        // The countdown is built once, and only when a StructureViewComponent is on this object;
        // its width comes from the template's tile width, and an attached GachaCountDown is bound
        // to the owner.
        if (countdownTimer == null)
        {
            StructureViewComponent structureViewComponent = GetComponent<StructureViewComponent>();
            if(structureViewComponent != null)
            {
                countdownTimer = IconWithTextUI.CreateTextOnly(null, structureViewComponent.transform, this.TileEntity.template.tileWidth);
                GachaCountDown counter = countdownTimer.gameObject.AddComponent<GachaCountDown>();
                counter.SetGachaComponent(this.owner);
            }
        }

        if (countdownTimer != null && owner != null)
        {
            UIUtils.SetActiveIfExists(countdownTimer.gameObject, owner.CanClaim() && owner.HaveTimeToClaimBeforeExpires());
        }
	}

	public void OnGachaClaimed()
	{

	}

    private void SpawnFirework()
    {
		StructureViewComponent viewComponent = GetComponent<StructureViewComponent>();
		if(viewComponent != null)
		{
			var firework = (GameObject)GameObject.Instantiate(ResourcesCache.Load("entities/overlays/fireworkMini"));
			if (firework != null)
			{
				// The firework is placed 3 units above the structure, turned to face the world
				// camera, then passed to PushAwayFromCamera with -20.
				Vector3 position = new Vector3(viewComponent.transform.position.x, viewComponent.transform.position.y + 3f, viewComponent.transform.position.z);
				firework.transform.position = position;
				TileViewUtils.FaceToWorldCamera(firework.transform);
				TileViewUtils.PushAwayFromCamera(firework, -20f, WorldView.current.Camera);
			}
		}
    }
}
