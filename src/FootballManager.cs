using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The village football game: the village's units run after the ball (an entity with a
/// FootballEntityComponent) and the one that reaches it kicks it towards a random free tile, until
/// the match time is over. Without a ball or with fewer than two units there is no match.
/// </summary>
public class FootballManager
{
	private const float MatchSeconds = 60f;
	private const float KickDistance = 1f;

	private List<CanvasUnitEntityComponent> players = new List<CanvasUnitEntityComponent>();
	private TileEntity ball;
	private TileMap map;
	private float timeLeft;

	/// <summary>
	/// A tile the ball may be on: inside the map and with no structure on it.
	/// </summary>
	public static bool IsPositionValid(TilePosition position, TileMap map)
	{
		if (map == null)
		{
			return false;
		}
		TileContainer container = map.GetTileContainerAtPosition(OwnerType.Owner_Defence, position);
		return container != null && container.GetBuildingEntity() == null;
	}

	public bool StartMatch(List<CanvasUnitEntityComponent> units, TileMap tileMap)
	{
		map = tileMap;
		ball = null;
		foreach (TileEntity entity in tileMap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence))
		{
			if (entity.FindComponentType<FootballEntityComponent>() != null)
			{
				ball = entity;
				break;
			}
		}
		if (ball == null || units.Count < 2)
		{
			return false;
		}
		players = new List<CanvasUnitEntityComponent>(units);
		foreach (CanvasUnitEntityComponent player in players)
		{
			player.SetPlayingFootball(true);
			player.SetFootballState(TileEntityStateType.TileEntityState_Idle);
		}
		timeLeft = MatchSeconds;
		return true;
	}

	/// <summary>
	/// Runs the match for timeDelta seconds; false once it is over.
	/// </summary>
	public bool Update(float timeDelta)
	{
		if (ball == null || !ball.IsAlive())
		{
			EndMatch(false);
			return false;
		}
		timeLeft -= timeDelta;
		if (timeLeft <= 0f)
		{
			EndMatch(true);
			return false;
		}

		Vector2 ballPosition = ball.GetFullTilePositionForCentre();
		FootballEntityComponent football = ball.FindComponentType<FootballEntityComponent>();
		foreach (CanvasUnitEntityComponent player in players)
		{
			player.SetFootballTarget(ballPosition);
			player.SetFootballFacing(ballPosition);
			if ((ballPosition - player.GetParent().GetFullTilePosition()).magnitude <= KickDistance)
			{
				player.SetFootballState(TileEntityStateType.TileEntityState_Attacking);
				football.GetKicked(new PositionTarget(RandomFreeTile(), 0f));
			}
			else
			{
				player.SetFootballState(TileEntityStateType.TileEntityState_Idle);
			}
		}
		return true;
	}

	public void EndMatch(bool celebrate)
	{
		foreach (CanvasUnitEntityComponent player in players)
		{
			player.SetFootballState(celebrate ? TileEntityStateType.TileEntityState_Celebrate : TileEntityStateType.TileEntityState_Idle);
			player.SetPlayingFootball(false);
		}
		players.Clear();
	}

	private Vector2 RandomFreeTile()
	{
		for (int attempt = 0; attempt < 20; attempt++)
		{
			TilePosition position = new TilePosition(
				NonBattleRandomGenerator.GetInstance().Range(0, map.size.x),
				NonBattleRandomGenerator.GetInstance().Range(0, map.size.y));
			if (IsPositionValid(position, map))
			{
				return new Vector2(position.x, position.y);
			}
		}
		return ball.GetFullTilePositionForCentre();
	}
}
