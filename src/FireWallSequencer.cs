/*
 * Periodically plays a diagonal fire or sparkle sweep across eligible walls. Walls register
 * themselves: the first registration starts the sweep coroutine and removing the last one stops
 * it. Each sweep finds the defence-layer wall at every tile of one diagonal and tells it to play
 * its effect, pausing 0.1s between diagonals and 7s between sweeps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FireWallSequencer : UnityEngine.MonoBehaviour
{
	const float SEQUENCE_DEALY = 7f;
	const float ROW_DEALY = 0.1f;

	private WorldView worldView;

	/// <summary>
	/// Created in Start as a root object that spawned wall effects are parented under; it is null
	/// until then.
	/// </summary>
	private GameObject fireHolder;

	List<WallViewComponent> walls = new List<WallViewComponent>();

	public GameObject WallFireHolder
	{
		get
		{
			return fireHolder;
		}
	}

	public void Start()
	{
		worldView = WorldView.current;
		fireHolder = new GameObject("WallFireHolder");
	}

	public void Register(WallViewComponent wall)
	{
		if (walls.Count == 0)
		{
			StopAllCoroutines();
			StartCoroutine(WallSequenceCoroutine());
		}

		// Duplicates are ignored, so a single DeRegister removes a wall.
		if (!walls.Contains(wall))
		{
			walls.Add(wall);
		}
	}

	public void DeRegister(WallViewComponent wall)
	{
		walls.Remove(wall);
		if (walls.Count == 0)
		{
			StopAllCoroutines();
		}
	}

	IEnumerator WallSequenceCoroutine()
	{
		// Low-performance devices never run the sweep.
		if (PandaDevice.IsLowPerformance)
		{
			yield break;
		}
		yield return new WaitForSeconds(2f);
		var range = worldView.world.size.x;
		while (true)
		{
			if (CanTrigger())
			{
				// Each y step visits one diagonal: the tiles (x, |y|+x+1) for y >= 0, otherwise
				// (|y|+x+1, x). With a world width of 4, y = 0 visits (0,1), (1,2), (2,3), (3,4),
				// and y = -1 visits (2,0), (3,1), (4,2).
				for (var y = range-1; y >= -range; y--)
				{
					var y2 = Mathf.Abs(y);
					var max = range - y2;
					for (var x = 0; x < max; x++)
					{
						TilePosition pos;
						if (y >= 0)
						{
							y2 += 1;
							pos.x = x;
							pos.y = y2;
						}
						else 
						{
							y2 += 1;
							pos.x = y2;
							pos.y = x;
						}
						var wall = GetWallAtPosition(pos);
						if (wall != null && IsEligible(wall.template))
						{
							wall.BroadcastWallFireSequence();
						}
					}
					yield return new WaitForSeconds(ROW_DEALY);
				}
			}
			yield return new WaitForSeconds(SEQUENCE_DEALY);
		}
	}

	bool CanTrigger()
	{
		var can = true;

		if (worldView != null && worldView.world != null && worldView.world.tilemap != null && worldView.world.tilemap.IsEditMode())
		{
			can = false;
		}

		return can;
	}

	TileEntity GetWallAtPosition(TilePosition position)
	{
		var container = worldView.world.tilemap.GetTileContainerAtPosition(OwnerType.Owner_Defence, position);
		if (container != null)
		{
			var containerEntities = container.entities;
			// Scans from the last entity and returns the first one whose template type starts with
			// "wall".
			for (var i = containerEntities.Count - 1; i >= 0; i--)
			{
				var item = containerEntities[i];
				if (IsWallType(item))
				{
					return item;
				}
			}
		}
		return null;
	}

	bool IsWallType(TileEntity item)
	{
		return item.template.type.StartsWith("wall");
	}

	public static bool IsEligible(EntityTemplate template)
	{
		return template.HasTag(EntityTemplateTags.firewall) || template.HasTag(EntityTemplateTags.sparklewall);
	}
}
