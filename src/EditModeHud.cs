using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// The village HUD in edit mode (CanvasHUD.SetEditMode). Buildings are dragged in the world; this HUD
/// can put all buildings, or all walls, into the holding area, lists what the holding area holds (a tap
/// places one at the first free tile from the canvas centre), saves the new layout once the holding area
/// is empty, and cancels, which puts every building back where it was.
/// </summary>
public class EditModeHud : MonoBehaviour
{
	public GameObject ItemTable;
	public GameObject ItemPrefab;

	public SimpleButtonSymbol SaveButton;
	public SimpleButtonSymbol RemoveWallsButton;

	private GameWorld world;
	private Action onExit;

	public void Initialise(GameWorld world, Action onExit)
	{
		this.world = world;
		this.onExit = onExit;
		world.RecordStartPositionOfAllBuildings();
		RefreshItems();
	}

	public void Deinitialise()
	{
		world = null;
		onExit = null;
		UIUtils.RemoveAllChildren(ItemTable, false);
	}

	/// <summary>
	/// One item per building type in the holding area, with how many are held.
	/// </summary>
	private void RefreshItems()
	{
		UIUtils.RemoveAllChildren(ItemTable, false);

		Dictionary<string, List<TileEntity>> holdingArea = world.GetHoldingArea();
		if (holdingArea != null)
		{
			foreach (KeyValuePair<string, List<TileEntity>> held in holdingArea)
			{
				if (held.Value.Count > 0)
				{
					EditModeBuildingItem item = NGUITools.AddChild(ItemTable, ItemPrefab).GetComponent<EditModeBuildingItem>();
					item.SetTemplate(held.Value[0].template as BuildingTemplate, held.Value.Count);
					item.OnClicked = OnItemClicked;
				}
			}
		}

		UIGrid grid = ItemTable.GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.Reposition();
		}

		if (SaveButton != null)
		{
			SaveButton.SetEnabled(world.IsEditModeHoldingAreaEmpty());
		}
		if (RemoveWallsButton != null)
		{
			RemoveWallsButton.SetEnabled(world.AreAnyWallsInWorld());
		}
	}

	private void OnItemClicked(EditModeBuildingItem item)
	{
		UserProfile profile = GameManager.instance.profile;
		CanvasSizeTemplate canvasSize = CanvasSizeUtils.GetCanvasSize(profile.canvasSizeId);
		TilePosition centre = new TilePosition(canvasSize.width / 2, canvasSize.height / 2);
		TilePosition position = EntityPlacementHelper.FindFreeTilePosition(item.template, centre, world.tilemap, OwnerType.Owner_Defence);
		world.PlaceBuldingFromHoldingArea(item.id, position);
		RefreshItems();
	}

	public void OnRemoveAllClicked()
	{
		world.MoveAllBuildingsToHoldingArea();
		RefreshItems();
	}

	public void OnRemoveWallsClicked()
	{
		world.MoveAllWallsToHoldingArea();
		RefreshItems();
	}

	/// <summary>
	/// The layout is kept only when every held building has been placed again.
	/// </summary>
	public void OnSaveClicked()
	{
		if (world.CommitEditModeChanges())
		{
			Exit();
		}
	}

	public void OnCancelClicked()
	{
		world.ResetAllBuildingsToStartOfEdit();
		Exit();
	}

	private void Exit()
	{
		if (onExit != null)
		{
			onExit();
		}
	}
}
