/*
 * Adapts the production progress display for troop and spell buildings so it pauses when housing
 * is full. Update polls for room each frame and flags a change when room appears or disappears,
 * and ShouldUpdateDisplay lets the base class redraw only while hadRoom holds. When an item
 * finishes, UpdateProductionStatus rechecks room, including the space the next troop needs. It
 * then either hands the item to the base class or shows a "FullProd" message.
 */
using UnityEngine;

public class TroopProductionProgressUI : ProductionProgressUI
{
	private bool isSpell;
	private bool hadRoom = true;


	public override void SetProduction(ProductionComponent productionComponent)
	{
		// A template type of "scroll" marks spell production, and it is decided before
		// base.SetProduction runs.
		this.isSpell = productionComponent.parent.template.type == "scroll";
		base.SetProduction(productionComponent);
	}

	public override void Update()
	{
		bool nextRoom = hadRoom;
		if(isSpell)
		{
			nextRoom = profile.GetSpellCap() - profile.GetSpellSpaceUsed() > 0;
		}
		else if(WorldView.current != null)
		{
			nextRoom = !WorldView.current.IsTroopCampFull();
		}
		// When the housing space changes between full and not full, production is marked as changed so the
		// base class redraws. hadRoom itself is only updated in UpdateProductionStatus.
		if(hadRoom != nextRoom)
		{
			productionWasChanged = true;
		}
		base.Update ();
	}

	protected override bool ShouldUpdateDisplay()
	{
		return hadRoom;
	}

	protected override bool ShouldShowTimerLabel()
	{
		return false;
	}

	protected override void ProcessProducedItem()
	{
		// Only troop production may announce; spells pass false.
		UpdateProductionStatus(!isSpell);
	}

	protected override bool ShouldShowTooltipWhenNotProducing()
	{
		return true;
	}

	private void UpdateProductionStatus(bool canAnnounce)
	{
		bool robotRoom = true;
		if(isSpell)
		{
			int freeSpell = profile.GetSpellCap() - profile.GetSpellSpaceUsed();
			if(freeSpell <= 0)
			{
				robotRoom = false;
			}
		}
		else
		{
			robotRoom = !WorldView.current.IsTroopCampFull();
		}
		if(robotRoom && productionComponent.currentProduction != null)
		{
			string propType = productionComponent.currentProduction.GetId();
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(propType, 1);
			// Uses the level-1 template of the current production's id. If 3 troop spaces are free
			// and that troop uses 5, production is treated as full.
			if(troopTemplate != null && profile.GetTroopSpaceAvailable() < troopTemplate.spaceUsed)
			{
				robotRoom = false;
			}
		}
		hadRoom = robotRoom;
		if(robotRoom)
		{
			base.ProcessProducedItem();
		}
		else
		{
			UIUtils.SetActiveIfExists(InProgressHolder, false);
			UIUtils.SetActiveIfExists(NotInProgressHolder, true);
			// The message key is the type followed by "FullProd".
			Label.text = Lang.GetString(type + "FullProd");
		}
	}
}
