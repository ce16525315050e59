/*
 * Handles selecting, dragging, rotating and placing tile entities in the world view. Selections
 * are held in two lists, the SelectableComponents and their TileEntities, and the first component
 * is CurrentSelection. A drag runs from ItemOnMouseDown, which records the ground start point,
 * through ItemOnMouseDrag, which snaps the offset to whole units and moves every selection from
 * its MoveStartPosition. It ends in ItemOnMouseUp, which commits tile positions when all are valid
 * or when a single item can swap with a replaceable entity. Walls get a MultiSelector that
 * SelectMore uses to grow the selection. A sprite grid shows per-tile placement validity.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldEditor : MonoBehaviour 
{
	/// <summary>
	/// Width in tiles of the ring drawn around the selection footprint.
	/// </summary>
	private const int outerBoundSize = 2;
	private List<SelectableComponent> _selections = new List<SelectableComponent>();
	/// <summary>
	/// Kept alongside _selections, but it can hold entities whose view was not found, since
	/// SelectMore adds entities even when no view exists.
	/// </summary>
	private List<TileEntity> _selectionEntities = new List<TileEntity>();
	/// <summary>
	/// Pivot for RotateSelection, cleared by SelectionsChanged so each new selection picks its own
	/// pivot.
	/// </summary>
	private TileEntityViewComponent _centerSelection;
	private float timeSinceDrag = 0;

	private MultiSelector selector;
	/// <summary>
	/// Set once a drag actually changes a position; a click on an already selected item only
	/// extends the selection when this is false.
	/// </summary>
	private bool movedOff = false;

	public GameObject MovingLayer{get; private set;}
	public bool IsMoveInProgress{get; private set;}
	public bool Dragging{get; private set;}

	private Vector3 dragStart;

	/// <summary>
	/// Inner sprites cover the footprints and are recoloured per tile; outer sprites form the ring
	/// and are hidden where tiles are blocked.
	/// </summary>
	private List<tk2dSprite> innerSelection;
	private List<tk2dSprite> outerSelection;
	private GameObject selectionEffect;
	/// <summary>
	/// Only Canvas-mode worlds allow multi-selection and the edit-structure context.
	/// </summary>
	private bool editable = false;
	public bool IsEditMode = false;

	public System.Action OnStartedMoving;
	public System.Action OnStoppedMoving;
	
	void Start() 
	{
		MovingLayer = new GameObject("movinglayer");
		MovingLayer.transform.parent = gameObject.transform;

		TileViewUtils.PushAwayFromCamera(MovingLayer, -110, WorldView.current.Camera);

		editable = WorldView.current != null 
			&& WorldView.current.world != null 
			&& WorldView.current.world.mode == TileWorldMode.Canvas;
	}

	void Update()
	{
		if(Dragging)
		{
			timeSinceDrag += Time.deltaTime;
			if(selectionEffect == null)
			{
				// The grid appears as soon as the drag moves something, or after a 0.25-second
				// hold.
				if(movedOff || timeSinceDrag >= 0.25f)
				{
					InitSelectionEffect();
				}
			}
		}
		// Runs every frame so dead or destroyed selections are repaired promptly.
		EnsureIntegrityOfSelections();
	}

	void OnBackgroundMouseDown()
	{
	}

	void OnBackgroundMouseUp()
	{
		// A building being placed keeps its selection when the background is clicked.
		if(IsPlacingNewBuilding()) return;
		if(WorldView.current.Scrollable && WorldView.current.CanProcessWorldUiInteraction)
		{
			SetSelection(null);
		}
	}

	private bool IsPlacingNewBuilding()
	{
		return CurrentSelection != null && CurrentSelection.TileEntity != null 
			&& CurrentSelection.TileEntity.IsPlaceholder();
	}

	private com.torvinex.panda.proto.StateContext GetSelectContext()
	{
		return editable ? 
			(com.torvinex.panda.proto.StateContext)com.torvinex.panda.proto.StateContext.EditStructure : 
			(com.torvinex.panda.proto.StateContext)com.torvinex.panda.proto.StateContext.ViewStructure;
	}

	public SelectableComponent CurrentSelection
	{
		get
		{
			// The first element is the primary selection.
			return _selections.Count > 0 ? _selections[0] : null;
		}
	}

	/// <summary>
	/// Sets the selection.
	/// </summary>
	/// <param name="selectable">Selectable. Null to just deselect.</param>
	public void SetSelection(SelectableComponent selectable)
	{
		// Deselecting with nothing selected does nothing, which also skips the context change
		// below.
		if(selectable == null && _selections.Count == 0) return;

		// The entity is captured before the lists are cleared below.
		TileEntity lastSelectedEntity = null;
		if(selectable)
		{
			lastSelectedEntity = selectable.TileEntity;
		}
		selector = null;
		// The move is cancelled before the old selections are released, so they receive
		// OnEndedMoving while still in the list.
		CancelMoveInProgress();

		// NOTE: part of the Deselected logic is to re-parent any selected objects back to this object
		for(int i = _selections.Count - 1; i >= 0; i--)
		{
			SelectableComponent selection = _selections[i];
			if(selection)
			{
				// Reparenting back to this object takes multi-selected items off MovingLayer.
				TileViewUtils.SetParentKeepingLocalPosition(selection.transform, gameObject.transform);
				selection.SendMessage("OnDeselected", SendMessageOptions.DontRequireReceiver); 
			}
		}
		_selections.Clear();
		_selectionEntities.Clear();

		if(selectable)
		{
			// Only walls get a MultiSelector; any other entity leaves selector null, which
			// disables SelectMore.
			if(lastSelectedEntity.entityType == EntityType.EntityType_Wall)
			{
				selector = new MultiSelector(WorldView.current.world);
			}

			AddSelections(new List<SelectableComponent>(){selectable});
			// A placeholder switches to the BuildStructure context. Otherwise the view or edit
			// context is set only when no panel is open.
			if(lastSelectedEntity.IsPlaceholder())
			{
				GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.BuildStructure, 
					lastSelectedEntity.template.type);
			}
			else if(!RootUI.HasPanels)
			{
				GameManager.instance.navigation.SetContext(GetSelectContext(), lastSelectedEntity.template.type);
			}

		}
		else
		{
			// Listeners receive the now-empty list, and the grid is destroyed.
			SelectionsChanged();
			HideSelectionEffect();
			if(!RootUI.HasPanels)
			{
				if (IsEditMode)
				{
					GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.EditWorld);						
				}
				else
				{
					GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.BuildWorld);				
				}
			}
		}
	}

	private void SelectionsChanged()
	{
		_centerSelection = null;
		
		if(OnSelectionChange != null)
		{
			OnSelectionChange.Invoke(_selections);
		}
	}

	public bool CanSelectMore()
	{
		// True only in Canvas mode, with a wall selector that still reports further entities.
		return editable && selector != null && selector.HasNext(_selectionEntities);
	}

	public void SelectMore(TileEntity entity)
	{
		if(!editable) return;
		if(selector == null) return;
		// During a move, growing the selection requires every current position to be valid.
		if(IsMoveInProgress && !IsAllSelectionsInValidViewPosition())
		{
			return;
		}
		// Removing and then inserting moves the clicked entity to the front without duplicating
		// it, so the selector grows from it and its view becomes CurrentSelection.
		_selectionEntities.Remove(entity);
		_selectionEntities.Insert(0, entity);
		
		TileEntityViewComponent viewComponent = WorldView.current.FindViewForEntity(entity);
		if(viewComponent)
		{
			SelectableComponent selectable = viewComponent.GetComponent<SelectableComponent>();
			_selections.Remove(selectable);
			_selections.Insert(0, selectable);
		}
		
		List<SelectableComponent> selections = new List<SelectableComponent>();
		// Each entity the selector returns is appended to _selectionEntities, even when its view
		// is missing; only found views are added through AddSelections.
		foreach(TileEntity selectedEntity in selector.Next(_selectionEntities))
		{
			_selectionEntities.Add(selectedEntity);
			TileEntityViewComponent view = WorldView.current.FindViewForEntity(selectedEntity);
			if(view)
			{
				SelectableComponent selectable = view.GetComponent<SelectableComponent>();
				if(selectable)
				{
					selections.Add(selectable);
				}
			}
		}
		if(selections.Count > 0)
		{
			AddSelections(selections);
		}
	}

	public void AddSelections(List<SelectableComponent> selections)
	{
		foreach(SelectableComponent selection in selections)
		{
			// Items already selected are skipped, so OnSelected is sent once per item.
			if(!_selections.Contains(selection))
			{
				if(!_selectionEntities.Contains(selection.TileEntity))
				{
					_selectionEntities.Add(selection.TileEntity);
				}
				_selections.Add(selection);
				selection.SendMessage("OnSelected", SendMessageOptions.DontRequireReceiver);
			}
		}

		// With two or more items, every member, including earlier ones, gets OnMultiSelected and
		// is put under MovingLayer; a lone item gets OnSingleSelected.
		bool isMulti = _selections.Count > 1;
		if(isMulti)
		{
			foreach(SelectableComponent selectable in _selections)
			{
				selectable.SendMessage("OnMultiSelected", SendMessageOptions.DontRequireReceiver);
				TileViewUtils.SetParentKeepingLocalPosition(selectable.transform, MovingLayer.transform);
			}
		}
		else
		{
			foreach(SelectableComponent selectable in _selections)
			{
				selectable.SendMessage("OnSingleSelected", SendMessageOptions.DontRequireReceiver);
			}
		}
		// A visible grid is rebuilt so it covers the new members.
		if(selectionEffect)
		{
			InitSelectionEffect();
		}

		SelectionsChanged();
	}

	/// <summary>
	/// Does nothing when no move is running. With updateSelection, views are snapped back to their
	/// entities' tile positions and the grid is rebuilt.
	/// </summary>
	public void CancelMoveInProgress(bool updateSelection = false)
	{
		if(IsMoveInProgress)
		{
			IsMoveInProgress = false;
			foreach(SelectableComponent selectable in _selections)
			{
				selectable.SendMessage("OnEndedMoving");
			}
			if(OnStoppedMoving != null)
			{
				OnStoppedMoving.Invoke();
			}
			WorldView.current.EnableScrolling();

			if(updateSelection)
			{
				if(_selections != null)
				{
					foreach(SelectableComponent item in _selections)
					{
						if (item != null)
						{
							var structureView = item.gameObject.GetComponent<TileEntityViewComponent>();
							if (structureView != null)
							{
								structureView.UpdatePosition();
							}
						}
					}
				}
				ClearSelectionGrid();
			}
		}
	}

	public void RotateSelection()
	{
		// Rotation needs at least two items.
		if(_selections.Count <= 1) return;
		// The rotation is wrapped in a mouse-down/mouse-up pair with a null item, so rotated
		// positions are validated and committed through ItemOnMouseUp.
		ItemOnMouseDown(null);
		
		TilePosition sumPos = new TilePosition(0, 0);
		foreach(SelectableComponent selectable in _selections)
		{
			sumPos += selectable.TileEntity.GetTilePos();
		}
		// Averages the tile positions with integer division, so x values 3, 4 and 6 give 13 / 3 =
		// 4.
		sumPos.x = (int)sumPos.x / _selections.Count;
		sumPos.y = (int)sumPos.y / _selections.Count;
		// The pivot is the entity closest to the average, starting from the first entity. It is
		// cached so repeated rotations turn about the same item.
		if(_centerSelection == null)
		{
			_centerSelection = WorldView.current.FindViewForEntity(_selectionEntities[0]);
			if(_centerSelection == null) return;
			
			float closestSqrDist = (_centerSelection.TileEntity.GetTilePos() - sumPos).GetSqrMagnitude();
			foreach(TileEntity entity in _selectionEntities)
			{
				float sqrD = (entity.GetTilePos() - sumPos).GetSqrMagnitude();
				if(sqrD < closestSqrDist)
				{
					TileEntityViewComponent view = WorldView.current.FindViewForEntity(entity);
					if(view != null)
					{
						_centerSelection = view;
						closestSqrDist = sqrD;
					}
				}
			}
		}
		
		Vector3 centerPos = _centerSelection.transform.localPosition;
		foreach(SelectableComponent selectable in _selections)
		{
			if(selectable == _centerSelection) continue;
			
			Vector3 p = selectable.transform.localPosition;
			Vector3 diff = centerPos - p;
			// Turns the offset 90 degrees in x/z: diff (dx, dz) becomes (-dz, dx). With center
			// (5,5) and item (3,5), diff (2,0) becomes (0,2), and the item moves to (5,7).
			float tmp = diff.x;
			diff.x = -diff.z;
			diff.z = tmp;
			selectable.transform.localPosition = centerPos + diff;
		}
		foreach(SelectableComponent selectable in _selections)
		{
			selectable.SendMessage("OnRotated", SendMessageOptions.DontRequireReceiver);
			
			if(IsTileViewPositionValid(selectable))
			{
				selectable.SendMessage("OnMoveValid");
			}
			else
			{
				selectable.SendMessage("OnMoveInvalid");
			}
		}
		if(selectionEffect)
			InitSelectionEffect();

		ItemOnMouseUp(null);
	}
	
	
	public void ItemOnMouseUpAsButton(SelectableComponent item)
	{
		if(IsPlacingNewBuilding()) return;
		TileEntity entity = item.TileEntity;
		// Only entities at 99% health or more respond to clicks.
		if(entity != null && item.TileEntity.HealthRatio() >= 0.99f)
		{
			if(_selections.Contains(item))
			{
				item.OnReselected();
				// Clicking a selected item without having dragged it grows the wall selection.
				if(!movedOff)
				{
					SelectMore(entity);
				}
			}
			else
			{
				SetSelection(item);
			}
		}
	}

	public void ItemOnDoubleClicked(SelectableComponent item)
	{
		// The double-click event fires only for a lone item without a multi-selector; anything
		// else is handled as a click.
		if(_selections.Count == 1 && _selections[0] == item && selector == null)
		{
			if(OnDoubleClicked != null)
			{
				OnDoubleClicked.Invoke(item);
			}
		}
		else
		{
			ItemOnMouseUpAsButton(item);
		}
	}

	public void ItemOnMouseDown(SelectableComponent item, Vector3? dragPos = null)
	{
		if(item)
		{
			// A given item must be movable and already selected. A null item starts a move of the
			// whole selection.
			if(!item.IsMovable || !_selections.Contains(item)) return;
		}
		movedOff = false;
		IsMoveInProgress = true;
		Dragging = true;
		timeSinceDrag = 0;
		if(dragPos != null)
		{
			// dragPos is a screen point; without it, the current mouse position is used.
			dragStart = TileViewUtils.GetWorldGroundPositionFromScreenPoint((Vector3)dragPos, WorldView.current.Camera);
		}
		else
		{
			dragStart = TileViewUtils.GetWorldGroundPositionFromScreenPoint(Input.mousePosition, WorldView.current.Camera);
		}
		foreach(SelectableComponent selectable in _selections)
		{
			selectable.SendMessage("OnStartedMoving");
		}
		if(OnStartedMoving != null)
		{
			OnStartedMoving.Invoke();
		}
		if(selectionEffect)
			InitSelectionEffect();
		// Scrolling stays off until ItemOnMouseUp or CancelMoveInProgress turns it back on.
		WorldView.current.DisableScrolling();
	}
	
	public void ItemOnMouseDrag(SelectableComponent item)
	{
		// && binds tighter than ||, so this returns when no move is running, or when a given item
		// is not selected.
		if(!IsMoveInProgress || item && !_selections.Contains(item)) 
			return;
		Vector3 worldPos = TileViewUtils.GetWorldGroundPositionFromScreenPoint(Input.mousePosition, WorldView.current.Camera);
		Vector3 diff = worldPos - dragStart;
		
		// Rounding snaps the drag to whole units: an offset of (2.6, 1.4) moves items by (3, 1).
		diff.x = Mathf.RoundToInt(diff.x);
		diff.z = Mathf.RoundToInt(diff.z);
		foreach(SelectableComponent selectable in _selections)
		{
			Vector3 newPos = selectable.MoveStartPosition + diff;

			// movedOff is set only when a position really changes.
			if(selectable.transform.localPosition != newPos)
			{
				movedOff = true;
				selectable.transform.localPosition = newPos;

				TileViewUtils.SetParentKeepingLocalPosition(selectable.transform, MovingLayer.transform);

				if(IsTileViewPositionValid(selectable))
				{
					selectable.SendMessage("OnMoveValid");
				}
				else
				{
					selectable.SendMessage("OnMoveInvalid");
				}
			}
		}
		UpdateSelectionGrid();
	}

	public void ItemOnMouseUp(SelectableComponent item)
	{
		if(!IsMoveInProgress || item && !_selections.Contains(item)) 
			return;
		// Swapping with a replaceable entity is considered only for a single selection.
		bool isSelectionSingle = _selections.Count == 1;
		TileEntity entity = null;
		if(isSelectionSingle)
		{
			entity = GetReplaceable(item);
		}
		// When neither condition holds, positions are left as dragged and IsMoveInProgress stays
		// true, while Dragging is still cleared below.
		if(entity!= null || IsAllSelectionsInValidViewPosition())
		{
			IsMoveInProgress = false;
			foreach(SelectableComponent selectable in _selections)
			{
				if(isSelectionSingle)
				{
					// A lone item returns under this object; multi-selections stay on MovingLayer.
					TileViewUtils.SetParentKeepingLocalPosition(selectable.transform, gameObject.transform);
				}
				TileEntity selectableEntity = selectable.TileEntity;
				TilePosition newTilePos = selectableEntity.GePositionFromRender(selectable.transform.localPosition);
				TilePosition oldTilePos = selectableEntity.GetTilePos();
				if(newTilePos.x != oldTilePos.x || newTilePos.y != oldTilePos.y)
				{
					SoundEngine.PostEvent("UIMovedItem");
					// In a swap, the replaceable entity moves to the dragged item's old tile
					// first, before the dragged item takes the new tile.
					if(entity != null)
					{
						DoMoveEntity(entity, selectableEntity.GetTilePos());
						entity.OnMovedByPlayer();
						TileEntityViewComponent replaceableViewComponent = WorldView.current.FindViewForEntity(entity);
						if(replaceableViewComponent)
						{
							replaceableViewComponent.UpdatePosition();
							replaceableViewComponent.GetComponent<SelectableComponent>().DoMovedEffect();
						}
					}				
					selectable.DoMovedEffect();
					// Placeholders are positioned directly rather than through DoMoveEntity.
					if(!selectableEntity.IsPlaceholder())
					{
						DoMoveEntity(selectableEntity, newTilePos);
					}
					else
					{
						selectableEntity.SetTilePosition(newTilePos);
					}
					selectableEntity.OnMovedByPlayer();
				}
				else
				{
					selectableEntity.OnNotMovedByPlayer();
				}
				selectable.SendMessage("OnEndedMoving");
			}
			if(OnStoppedMoving != null)
			{
				OnStoppedMoving.Invoke();
			}
		}
		UpdateSelectionGrid();
		Dragging = false;
		WorldView.current.EnableScrolling();
	}

	private void DoMoveEntity(TileEntity entity, TilePosition pos)
	{
		// Edit mode sets the position directly; otherwise the move goes through a
		// MoveBuildingCommand.
		if(IsEditMode)
		{
			entity.SetTilePosition(pos);
		}
		else
		{
			MoveBuildingCommand command = new MoveBuildingCommand(entity, pos);
			command.execute();
		}
	}

	public bool IsAllSelectionsInValidViewPosition()
	{
		foreach(SelectableComponent selectable in _selections)
		{
			if(!IsTileViewPositionValid(selectable))
			{
				return false;
			}
		}
		return true;
	}

	private bool IsTileViewPositionValid(SelectableComponent selectable)
	{
		TileEntity entity = selectable.TileEntity;
		TilePosition mapPos = entity.GePositionFromRender(selectable.transform.localPosition);
		// The whole selection is passed together with the candidate tile position.
		return WorldView.current.world.tilemap.CanPlaceBuildingAtPosition(entity, mapPos, _selectionEntities);
	}

	private void InitSelectionEffect()
	{
		// The grid is rebuilt from scratch each time.
		HideSelectionEffect();
		selectionEffect = new GameObject("selectionGrid");
		
		innerSelection = new List<tk2dSprite>();
		outerSelection = new List<tk2dSprite>();
		HashSet<Vector3> existingLocalPositions = new HashSet<Vector3>();

		// Bound 0 covers the footprints, bound 1 adds an opaque ring and bound 2 a translucent
		// one. The shared set gives each cell one sprite, so a 3x3 building gets 9, 16 and 24
		// sprites.
		CreateGridSprites(0, Color.white, innerSelection, existingLocalPositions);
		CreateGridSprites(outerBoundSize - 1, Color.white, outerSelection, existingLocalPositions);
		CreateGridSprites(outerBoundSize, new Color(1, 1, 1, 0.4f), outerSelection, existingLocalPositions);
		
		UpdateSelectionGrid();
	}

	private void CreateGridSprites(int bound, Color color, List<tk2dSprite> addList, HashSet<Vector3> existingLocalPositions)
	{
		if(_selections.Count <= 0)
			return;
		// Cells are laid out relative to the first selection, which is where UpdateSelectionGrid
		// places the grid root.
		UnityEngine.Vector3 topLeftMostPos = _selections[0].transform.localPosition;
		bool changedColor = (color != Color.white);
		string spriteId = "Grid_green_edge";
		foreach(SelectableComponent selectable in _selections)
		{
			TileEntity selectableEntity = selectable.TileEntity;
			TilePosition tileSize = selectableEntity.GetTileSize();
			int tileW = tileSize.x;
			int tileH = tileSize.y;
			TilePosition selectedGridPos = 
				selectableEntity.GetModelPositionFromRenderPosition(selectable.transform.localPosition - topLeftMostPos);

			int selectedX = selectedGridPos.x;
			int selectedY = selectedGridPos.y;
			Vector3 cellLocalPos = Vector3.zero;
			// Covers each footprint widened by bound tiles on every side.
			for(int x = -bound; x < tileW + bound; x ++)
			{
				for(int y = -bound; y < tileH + bound; y ++)
				{
					cellLocalPos.x = x + selectedX;
					cellLocalPos.z = y + selectedY;
					if(!existingLocalPositions.Contains(cellLocalPos))
					{
						existingLocalPositions.Add(cellLocalPos);
						GameObject childObj = new GameObject(spriteId);
						tk2dSprite outerSprite = TileViewUtils.AddTileSpriteComponents(childObj, SpritesLibrary.spritesCollection, spriteId);
						
						TileViewUtils.FaceToWorldCamera(childObj.transform);
						childObj.transform.parent = selectionEffect.transform;
						childObj.transform.localPosition = cellLocalPos;
						addList.Add(outerSprite);
						if(changedColor)
						{
							outerSprite.color = color;
						}
					}
				}
			}
		}
	}
	
	public void ClearSelectionGrid()
	{
		InitSelectionEffect();
	}

	public void UpdateSelectionGrid()
	{
		if(selectionEffect == null || _selections == null || _selections.Count == 0) return;
		selectionEffect.transform.position = _selections[0].transform.localPosition;
		Vector3 topLeftMostPos = _selections[0].transform.localPosition;
		
		// The grid is offset by -20 while moving and by 120 otherwise.
		TileViewUtils.PushAwayFromCamera(selectionEffect, IsMoveInProgress ? -20 : 120, WorldView.current.Camera);
		bool isReplaceable = false;
		if(_selections.Count == 1)
		{
			SelectableComponent selectable = _selections[0];
			TileEntity entity = selectable.TileEntity;
			
			// Footprints 2 tiles wide shift the grid by half a tile.
			if(entity.GetTileSize().x == 2)
			{
				selectionEffect.transform.Translate(new Vector3(-0.5f, 0, -0.5f));
			}

			bool isValid = IsTileViewPositionValid(selectable);
		
			// A position that is invalid but swappable is shown as valid, with an extra
			// OnMoveReplaceable.
			if(!isValid)
			{
				TileEntity replaceableEntity = GetReplaceable(selectable);
				if(replaceableEntity != null)
				{
					isReplaceable = true;
					isValid = true; 
				}
			}
			if(isValid)
			{
				selectable.SendMessage("OnMoveValid");
			}
			else
			{
				selectable.SendMessage("OnMoveInvalid");
			}
			if(isReplaceable)
			{
				selectable.SendMessage("OnMoveReplaceable");
			}
		}
		
		string spriteId = "Grid_green";
		if(innerSelection != null)
		{
			foreach(tk2dSprite selectionSprite in innerSelection)
			{
				// A swap tints the whole inner grid orange; otherwise each tile is green when
				// clear and red when blocked.
				if(isReplaceable)
				{
					selectionSprite.color = new Color(1f, 0.5f, 0.2f, 0.6f);
				}
				else
				{
					// Adding the first selection's position turns the sprite's local cell into the
					// position that is checked.
					bool isEmpty = IsGridSubTileClear(selectionSprite.transform.localPosition + topLeftMostPos);
					spriteId = isEmpty ? "Grid_green" : "Grid_red";
					selectionSprite.color = isEmpty ? new Color(0.7f, 1, 1, 0.2f) : new Color(1, 1, 1, 1f);
				}

				selectionSprite.SetSprite(spriteId);
			}
		}
		if(outerSelection != null)
		{
			foreach(tk2dSprite selectionSprite in outerSelection)
			{
				bool isEmpty = IsGridSubTileClear(selectionSprite.transform.localPosition + topLeftMostPos);
				// Outer cells show only where the tile is clear.
				selectionSprite.gameObject.SetActive(isEmpty);
			}
		}
	}

	private TileEntity GetReplaceable(SelectableComponent selectable)
	{
		TileEntity entity = selectable.TileEntity;
		// Placeholders return null, so new buildings cannot swap.
		if(entity.IsPlaceholder())
		{
			return null;
		}
		TilePosition mapPos = entity.GePositionFromRender(selectable.transform.localPosition);
		TileContainer tileContainer = WorldView.current.world.tilemap.GetTileContainerAtPosition(OwnerType.Owner_Defence, mapPos);
		TileEntity replaceableEntity = null;
		if(tileContainer != null)
		{
			foreach(TileEntity tileEntity in tileContainer.entities)
			{
				if(tileEntity != null && tileEntity != entity)
				{
					// A candidate must sit on the same tile, have the same size and have an
					// entityType no greater than EntityType_Route.
					if((int)tileEntity.entityType <= (int)EntityType.EntityType_Route 
						&& tileEntity.GetTilePos() == mapPos 
						&& tileEntity.GetTileSize() == entity.GetTileSize())
					{
						replaceableEntity = tileEntity;
						break;
					}
				}
			}
		}
		return replaceableEntity;
	}

	/// <summary>
	/// Shared static buffer, overwritten by every call.
	/// </summary>
	static TilePosition tempTile = new TilePosition();
	private bool IsGridSubTileClear(Vector3 v)
	{
		// Casting truncates x and z to whole tiles.
		tempTile.x = (int)v.x;
		tempTile.y = (int)v.z;

		return WorldView.current.world.tilemap.IsTileClearForBuilding(
			_selectionEntities[0], 
			tempTile, 
			_selectionEntities);
	}

	public void HideSelectionEffect()
	{
		if(selectionEffect)
		{
			Object.Destroy(selectionEffect);
			selectionEffect = null;
		}

		innerSelection = null;
		outerSelection = null;
	}

	public void EnsureIntegrityOfSelections()
	{
		bool somethingChanged = false;
		// Each dead entity is replaced by whatever entity now occupies its tile, unless that
		// entity is already selected, and its view is added to the selections.
		for (int i = _selectionEntities.Count - 1; i >= 0; i--)
		{
			TileEntity tileEntity = _selectionEntities[i];
			if(tileEntity.IsAlive() == false)
			{
				WalkCostNode node = tileEntity.parentTileMap.GetNodeAtPosition(tileEntity.GetTilePos());
				if (node != null)
				{
					TileEntity newEntity = node.containedEntity;
	
					if (newEntity != null && !_selectionEntities.Contains(newEntity))
					{
						somethingChanged = true;
						_selectionEntities[i] = newEntity;
						TileEntityViewComponent viewComponent = WorldView.current.FindViewForEntity(newEntity);
						if (viewComponent)
						{
							SelectableComponent selectable = viewComponent.GetComponent<SelectableComponent>();
							if (selectable && !_selections.Contains(selectable))
							{
								_selections.Add(selectable);
							}
						}
					}
				}
			}
		}
			
		List<SelectableComponent> newSelections = new List<SelectableComponent>();
		// Destroyed selectables compare equal to null and are dropped.
		for (int i = 0; i < _selections.Count; i++)
		{
			var selectable = _selections[i];
			if (selectable != null)
			{
				newSelections.Add(selectable);
			}
			else
			{
				somethingChanged = true;
			}
		}
		// After a change the selection is rebuilt: with the list cleared first, SetSelection
		// resends the selection messages for the first item, and AddSelections adds the rest. An
		// empty result only notifies listeners.
		if (somethingChanged)
		{
			_selections.Clear();
			if (newSelections.Count > 0)
			{
				SetSelection(newSelections[0]);
				newSelections.RemoveAt(0);
				AddSelections(newSelections);
			}
			else
			{
				SelectionsChanged();
			}
		}
	}

	/// <summary>
	/// Resyncs the view of every Owner_Defence entity with its tile position.
	/// </summary>
	public void UpdateAllViews()
	{
		if (WorldView.current != null)
		{
			var world = WorldView.current.world;
			if (world != null && world.tilemap != null)
			{
				var entities = world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
				foreach (var tileEntity in entities)
				{
					if (tileEntity != null)
					{
						TileEntityViewComponent viewComponent = WorldView.current.FindViewForEntity(tileEntity);
						if (viewComponent != null)
						{
							viewComponent.UpdatePosition();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Handlers receive the live _selections list.
	/// </summary>
	public event TileViewEntityEvent OnSelectionChange;
	public event TileViewEntityEventDoubleClicked OnDoubleClicked;
}
