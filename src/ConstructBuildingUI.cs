/*
 * Confirm and cancel buttons for placing a building. SetEntity stores the entity and labels both
 * buttons; confirm issues a BuyBuildingCommand for the entity's template, and cancel clears the
 * editor selection.
 */
using UnityEngine;

public class ConstructBuildingUI: MonoBehaviour
{
	protected TileEntity entity;

	public SimpleButtonSymbol cancelButton;
	public SimpleButtonSymbol confirmButton;
	
	public virtual void SetEntity(TileEntity ent)
	{
		entity = ent;
		Populate();
	}

	void Populate()
	{
		UIUtils.SetHighlightPath(cancelButton, "ConstructBuildingCancel");
		UIUtils.SetHighlightPath(confirmButton, "ConstructBuildingConfirm");
		
		cancelButton.SetText(Lang.GetString("ConstructBuildingCancel"), false);
		confirmButton.SetText(Lang.GetString("ConstructBuildingConfirm"), false);
	}

	void OnConfirm()
	{
		// SetEntity must have run first, since entity is read here.
		var cmd = new BuyBuildingCommand(GameManager.instance.profile, entity.template as BuildingTemplate, entity, true);
		cmd.execute();
	}

	void OnCancel()
	{
		WorldView.current.Editor.SetSelection(null);
	}
}
