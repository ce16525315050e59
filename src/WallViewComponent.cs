/*
 * Picks a static wall sprite frame from the neighbouring walls and plays fire or glint effects on
 * cue. The base animation is paused and its frames are chosen with SetFrame. LateUpdate recomputes
 * the frame when the updateDelay countdown reaches zero, and layout, move and selection events
 * rearm that countdown. Fire- or sparkle-tagged walls register with the world view's
 * FireWallSequencer, which calls back through the entity's wall fire event.
 */
using UnityEngine;

public class WallViewComponent : BaseWorldComponent
{
	const int SoftUpdateDelay = 10;

	tk2dSpriteAnimator spriteAnimation;
	TileEntity entity;
	/// <summary>
	/// A value of -1 means idle, positive values count down by one per LateUpdate, and 0 triggers a
	/// frame update on that LateUpdate.
	/// </summary>
	int updateDelay;
	bool shouldUpdateFromViewPosition;
	int currentSpriteIndex = 0;

	FireWallSequencer fireWallSequencer;

	void Start()
	{
		fireWallSequencer = gameObject.GetComponentInParent<FireWallSequencer>();
		var entity = TileEntity;
		this.entity = entity;
		spriteAnimation = TileEntityViewComponent.BaseAnimation;
		spriteAnimation.Pause();
		if (entity != null) 
		{
			// 0 makes the first LateUpdate pick the frame; without an entity, -1 keeps LateUpdate
			// idle.
			updateDelay = 0;
			if (entity.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
			{
				entity.parentTileMap.OnChangedLayout += ParentTileMapOnOnChangedLayout;
			}
			if (WorldView.current && IsFireSequenced())
			{
				WorldView.current.FireWallSequencer.Register(this);
				entity.OnWallFireSequence += OnWallFireSequence;
			}
		} 
		else
		{
			updateDelay = -1;
		}
	}

	public void LateUpdate()
	{
		if (updateDelay >= 0) 
		{
			if (updateDelay == 0) 
			{
				UpdateWallDirection ();
				// While moving, the countdown resets to 10, so the frame is recomputed every 11th
				// frame until OnEndedMoving; otherwise it drops to -1 and stays idle.
				if (shouldUpdateFromViewPosition) 
				{
					updateDelay = SoftUpdateDelay;
				}
				else
				{
					updateDelay--;
				}
			} 
			else
			{
				updateDelay--;
			}
		}
	}

	public void OnDestroy()
	{
		if (entity != null)
		{
			entity.parentTileMap.OnChangedLayout -= ParentTileMapOnOnChangedLayout;
			entity.OnWallFireSequence -= OnWallFireSequence;
			if (WorldView.current && IsFireSequenced())
			{
				WorldView.current.FireWallSequencer.DeRegister(this);
			}
		}
	}

	bool IsFireSequenced()
	{
		if (entity != null)
		{
			return FireWallSequencer.IsEligible(entity.template);
		}
		return false;
	}

	public void OnWallFireSequence()
	{
		Object prefab = null;
		if (entity.template.HasTag(EntityTemplateTags.firewall))
		{
			prefab = ResourcesCache.Load("entities/overlays/wall_fire");
			if (NonBattleRandomGenerator.GetInstance().RandomBool(0.1f)) 
			{
				entity.parentTileMap.SetFireToVillagersNearEntity (entity);
			}
		}
		else if (entity.template.HasTag(EntityTemplateTags.sparklewall))
		{
			switch (currentSpriteIndex)
			{
				// Index 0 falls to the default and uses the first glint, the same as 1.
				default:
				case 1:
					prefab = ResourcesCache.Load("entities/overlays/VFX_Wall_001_Glint");
					break;
				case 2:
					prefab = ResourcesCache.Load("entities/overlays/VFX_Wall_002_Glint");
					break;
				case 3:
					prefab = ResourcesCache.Load("entities/overlays/VFX_Wall_003_Glint");
					break;
				case 4:
					prefab = ResourcesCache.Load("entities/overlays/VFX_Wall_004_Glint");
					break;
			}
		}

		if (prefab)
		{
			GameObject go = Instantiate(prefab) as GameObject;
			go.transform.position = this.transform.position;
			// Without a sequencer among the parents, the effect stays at the scene root.
			if (fireWallSequencer != null)
			{
				go.transform.parent = fireWallSequencer.WallFireHolder.transform;
			}
		}
	}

	void ParentTileMapOnOnChangedLayout()
	{
		// Set to 1, the direction is recomputed on the second LateUpdate after the layout change.
		updateDelay = 1;
	}
	
	public void OnStartedMoving()
	{
		updateDelay = SoftUpdateDelay;
		shouldUpdateFromViewPosition = true;
	}

	public void OnMultiSelected()
    {
        updateDelay = SoftUpdateDelay;
    }

	public void OnRotated()
	{
		// Bit of a hack, they start off flipped by default so we need to undo this
		spriteAnimation.SetFrame(0);
	}

	public void OnEndedMoving()
	{
		shouldUpdateFromViewPosition = false;
	}

	void UpdateWallDirection()
	{
		var tilePosition = entity.GetTilePos();
		// While dragging, the tile under the view's rounded world x and z is used instead of the
		// entity's tile position.
		if (shouldUpdateFromViewPosition)
		{
			tilePosition.x = Mathf.RoundToInt(transform.position.x);
			tilePosition.y = Mathf.RoundToInt(transform.position.z);
		}

		var westPosition = tilePosition;
		westPosition.x--;
		var northPosition = tilePosition;
		northPosition.y++;

		// Frame 3 is for walls to the west and north, 2 for west only, and 1 for north only; e.g.
		// a wall at (5,5) with walls at (4,5) and (5,6) gets 3.
		if (HasWallAtPosition (westPosition))
		{
			currentSpriteIndex = HasWallAtPosition(northPosition) ? 3 : 2;
		} 
		else if (HasWallAtPosition(northPosition))
		{
			currentSpriteIndex = HasWallAtPosition (westPosition) ? 3 : 1;
		} 
		else 
		{
			// IA sprites have fewer frames, this is a bit hacky
			if (spriteAnimation.CurrentClip.frames.Length > 4)
			{
				// With no west or north neighbour, clips longer than 4 frames use frame 4 when a
				// wall lies east or south, else 0; shorter clips always use 0.
				var eastPosition = tilePosition;
				eastPosition.x++;
				var southPosition = tilePosition;
				southPosition.y--;

				if (HasWallAtPosition(eastPosition) || HasWallAtPosition(southPosition))
				{
					currentSpriteIndex = 4;
				}
				else
				{
					currentSpriteIndex = 0;
				}
			}
			else
			{
				// Default is vertical
				currentSpriteIndex = 0;
			}
		}

		spriteAnimation.SetFrame(currentSpriteIndex);
	}

	bool HasWallAtPosition(TilePosition position)
	{
		var container = entity.parentTileMap.GetTileContainerAtPosition(OwnerType.Owner_Defence, position);
		var hasWall = false;
		if (container != null)
		{
			var containerEntities = container.entities;
			for (var i = containerEntities.Count - 1; i >= 0; i--)
			{
				var item = containerEntities[i];
				// The wall's own entity is skipped, so only other walls count; setting i to -1
				// ends the loop after the first match.
				if (IsWallType(item) && item != entity)
				{
					hasWall = true;
					i = -1;
				}
			}
		}
		return hasWall;
	}

	bool IsWallType(TileEntity item)
	{
		return item.template.type.StartsWith("wall");
	}
}
