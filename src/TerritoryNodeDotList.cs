/*
 * Holds the dots of one connector and its two end nodes, and registers itself with both nodes.
 * Update is expected once per frame with the active and inactive colours. It recomputes colours
 * only after OnDataChanged has set changed. It also advances a pulse that bounces dots in turn
 * while the player's clan owns exactly one end.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

/// <summary>
/// Represents a line connecting two nodes
/// </summary>
public class TerritoryNodeDotList
{
	public List<TerritoryNodeDot> dots;
	public TerritoryNodeUI start;
	public TerritoryNodeUI end;
	private bool changed;
	/// <summary>
	/// Position in a cycle of dots.Count + 100 slots; slots past the last dot act as a pause
	/// between pulses.
	/// </summary>
	private float pulsePosition;
	
	private PulseState pulse = PulseState.none;
	private enum PulseState
	{
		forward,
		backward,
		none,
	}
	
	public static TerritoryNodeDotList Create(List<TerritoryNodeDot> list, TerritoryNodeUI from, TerritoryNodeUI to, Color active, Color inactive)
	{
		TerritoryNodeDotList res = new TerritoryNodeDotList();
		res.dots = list;
		res.start = from;
		res.end = to;
		
		from.AddDotList(res);
		to.AddDotList(res);
		
		res.UpdateData(active, inactive);
		
		// A random start puts each line's pulse at a different point in its cycle.
		res.pulsePosition = NonBattleRandomGenerator.GetInstance().Range(0,(float)list.Count+100);
		Vector3 delta = (to.worldPosition - from.worldPosition).normalized;
		
		foreach(TerritoryNodeDot dot in list)
		{
			// With forward on z and up perpendicular to the segment, each dot's local x axis
			// points from start towards end.
			dot.transform.rotation = Quaternion.LookRotation(new Vector3(0,0,1), new Vector3(-delta.y, delta.x, 0));
		}
		
		return res;
	}

	public void Update(Color active, Color inactive)
	{
		// change appearence if necessary
		if(changed)
			UpdateData(active, inactive);
		
		// always update position so the active indicator moves
		if(pulse != PulseState.none)
			UpdatePulse();
	}
	
	private void UpdatePulse()
	{
		// Ten slots per second; backward runs the cycle from the end node towards the start node.
		float delta = (Time.deltaTime*10);
		if(pulse == PulseState.backward)
			delta *= -1;
		
		int startInt = Mathf.RoundToInt(pulsePosition);
		
		pulsePosition += delta;
		int total = dots.Count + 100;
		// Example with 20 dots: total is 120, so 119.9 plus 0.2 wraps to 0.1, which rounds to 0
		// and bounces dot 0.
		if(pulsePosition < 0)
			pulsePosition += total;
		if(pulsePosition > total)
			pulsePosition -= total;
		
		int nowInt = Mathf.RoundToInt(pulsePosition);
		
		// A dot bounces only when the rounded slot changes, so a long frame that skips slots also
		// skips those dots; slots of dots.Count or more fall in the pause.
		if(nowInt != startInt && nowInt < dots.Count)
			dots[nowInt].DoBounce();
	}
	
	private void UpdateData(Color active, Color inactive)
	{
		Clan owner1 = start.GetOwner();
		Clan owner2 = end.GetOwner();
		
		Color normal = inactive;
		if(owner1 == GameManager.instance.profile.GetClan() || owner2 == GameManager.instance.profile.GetClan())
			normal = active;
		
		// Re-shows every dot, since the different-clan branch below hides them.
		foreach(TerritoryNodeDot dot in dots)
			dot.gameObject.SetActive(true);
		
		// neither
		if(owner1 == null && owner2 == null)
		{
			// all normal color
			foreach(TerritoryNodeDot dot in dots)
				dot.Sprite.color = normal;
		}
		// first has owner, no owner on second
		else if(owner1 != null && owner2 == null)
		{
			int count = 0;
			// Dot i gets fraction i/Count; with 10 dots and a progress of 0.35, dots 0 to 3 take
			// the owner colour.
			float pointsToFurthest = end.GetPercentageProgress(owner1.clanId);
			
			foreach(TerritoryNodeDot dot in dots)
			{
				float distanceAlong = (float)count/(float)dots.Count;
				UpdateProgressColor(start, dot, pointsToFurthest, distanceAlong, normal);
				count++;
			}
		}
		// second has owner, no owner on first
		else if(owner2 != null && owner1 == null)
		{
			int count = 0;
			float pointsToFurthest = start.GetPercentageProgress(owner2.clanId);
			
			foreach(TerritoryNodeDot dot in dots)
			{
				// Fractions run from 1 down to 1/Count here, so with 10 dots and 0.35 only dots 7
				// to 9, nearest the owned end, are coloured.
				float distanceAlong = (float)(dots.Count-count)/(float)dots.Count;
				UpdateProgressColor(end, dot, pointsToFurthest, distanceAlong, normal);
				count++;
			}
			
		}
		// both belong to the same clan
		else if(owner1 == owner2)
		{
			Color c = start.GetOwnerColor();
			
			// entire line is the same color
			foreach(TerritoryNodeDot dot in dots)
			{
				dot.Sprite.color = c;
				dot.Stretch();
			}
		}
		else
		{
			// no progress lines for battles
			foreach(TerritoryNodeDot dot in dots)
			{
				// Lines between two different clans are hidden; they are shown again when the owners change.
				dot.gameObject.SetActive(false);
			}
		}
		
		// The pulse travels away from the player's node towards the unowned one.
		if(owner1 == GameManager.instance.profile.GetClan() && owner2 == null)
			pulse = PulseState.forward;
		else if(owner2 == GameManager.instance.profile.GetClan() && owner1 == null)
			pulse = PulseState.backward;
		else
			pulse = PulseState.none;
		
		changed = false;
	}
	
	private void UpdateProgressColor(TerritoryNodeUI ownedUi, TerritoryNodeDot territoryNodeDot, float pointsToFurthest, float distanceAlong, Color baseColor)
	{
		// Dots below the threshold take the owner colour and stay stretched permanently; the rest
		// get the base colour.
		Color ownerColor = ownedUi.GetOwnerColor();
		if(distanceAlong < pointsToFurthest)
		{
			territoryNodeDot.Sprite.color = ownerColor;
			territoryNodeDot.Stretch();
		}
		else
		{
			territoryNodeDot.Sprite.color = baseColor;
		}
	}
	
	public void OnDataChanged()
	{
		changed = true;
	}
}
