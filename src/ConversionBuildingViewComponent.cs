/*
 * Handles taps on a conversion building. On release, if the owner can gather, it reads the claim
 * amount, claims it, plays that resource's collect sound, runs the structure's spring effect and
 * floats the cost away from this transform. The collect icon is built once at Start.
 */
using UnityEngine;


public class ConversionBuildingViewComponent : BaseWorldComponent {

	public ConversionBuildingComponent owner;

	private ResourceConvertUI collectIcon;

	void Start()
	{ 
		ShowIcon();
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
		if (!pressed && owner.CanGather())
		{
			// The amount is read before ClaimConversion runs, so the sound and effects use the
			// value from before the claim.
			Cost resAmount = owner.GetClaimAmount();
			owner.ClaimConversion();

			string soundName = ResourceTypesUtil.GetSoundName(resAmount.resource);
			SoundEngine.PostEvent(soundName + "_collect");

			StructureViewComponent viewComponent = GetComponent<StructureViewComponent>();
            viewComponent.DoResourceSpringEffect(resAmount, "collect");		
			
			FloatAwayCost.CreateForCost(resAmount, this.transform);
		}
	}
	
	public void OnMouseUpOnIcon()
	{
		OnMouseUpAsButton();
	}	

	private void ShowIcon()
	{
		if (collectIcon == null)
		{
			TileEntity entity = this.owner.GetParent();
			StructureTileEntityComponent structureTileEntityComponent = entity.FindComponentType<StructureTileEntityComponent>();
			collectIcon = ResourceConvertUI.CreateForStructure(this.owner, structureTileEntityComponent, transform);
		}
	}
}
