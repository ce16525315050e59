/*
 * Builds dotted connectors between two territory nodes. The static Create spaces dots evenly along
 * the straight segment between the nodes' world positions and passes them to TerritoryNodeDotList.
 * Each dot comes from a Resources prefab and offers two effects: DoBounce, a scale tween, and
 * Stretch, which swaps to a line sprite once. Both effects share the sequence field, so either one
 * kills a running bounce first.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class TerritoryNodeDot : MonoBehaviour
{
	public tk2dSprite Sprite;
	
	private Sequence sequence;
	private bool stretched;
	
	private void Start()
	{
	}
	
	public static TerritoryNodeDotList Create(GameObject parent, TerritoryNodeUI from, TerritoryNodeUI to, float spacing, Color active, Color inactive)
	{
		// The 0.1 floor keeps the division below from yielding an enormous dot count.
		if(spacing < 0.1f)
			spacing = 0.1f;
		
		List<TerritoryNodeDot> dots = new List<TerritoryNodeDot>();
		
		// determine number of dots to space them out
		// NOTE THAT THIS WILL MAKE SIMILAR LINES BUT SPACE THEM EVENLY NO MATTER THE LENGTH
		Vector3 delta = to.worldPosition - from.worldPosition;
		// Example: a length of 10 and spacing of 3 give 3 slots of 3.33, and the loop places 2
		// dots at 3.33 and 6.67, leaving both node positions free; a length shorter than the
		// spacing gives 0 slots and an empty list.
		int numDots = Mathf.FloorToInt(delta.magnitude / spacing);
		float deltaPerDot = delta.magnitude / numDots;
		
		// do the loop to create the dots
		for(int i=0; i<numDots-1; i++)
		{
			Vector3 pos = from.worldPosition + delta.normalized * ((i + 1) * deltaPerDot);
			
			// create the dot with the position
			TerritoryNodeDot dot = TerritoryNodeDot.Create(pos);
			dots.Add(dot);
		}
		
		// returns a list of the dots associated with these nodes
		return TerritoryNodeDotList.Create(dots, from, to, active, inactive);
	}
	
	private static Vector3 GetControl(Vector3 from, Vector3 to)
	{
		Vector3 delta = to - from;
		Vector3 startControl = from + (delta) * 0.5f;
		
		float offX = delta.y * -0.3f;
		float offY = delta.x * 0.3f;
		
		if(Mathf.RoundToInt(from.x + to.y) % 2 == 0)
		{
			startControl.x += offX;
			startControl.y += offY;
		}
		else
		{
			startControl.x -= offX;
			startControl.y -= offY;
		}
		
		return startControl;
	}
	
	public static TerritoryNodeDot Create(Vector3 pos)
	{
		Object prefab = Resources.Load("territory/TerritoryNodeDot");
		GameObject asset = Object.Instantiate(prefab) as GameObject;
		TerritoryNodeDot node = asset.GetComponent<TerritoryNodeDot>();
		node.transform.localScale = Vector3.one;
		
		// Depth is forced to 4.5 whatever the node's z is.
		pos.z = 4.5f;
		node.transform.position = pos;
		
		return node;
	}
	
	private static float Curve(float from, float control, float to, float t)
	{
		return from * (1 - t) * (1 - t) + control * 2 * (1 - t) * t + to * t * t;
	}
	
	private static Vector3 Curve(Vector3 from, Vector3 control, Vector3 to, float t)
	{
		from.x = Curve(from.x, control.x, to.x, t);
		from.y = Curve(from.y, control.y, to.y, t);
		from.z = Curve(from.z, control.z, to.z, t);
		return from;
	}
	
	/// <summary>
	/// Scales to 1.6 and back to 1 over 0.6 seconds; the rest scale is fixed at one rather than
	/// read from the transform, so a restarted bounce always settles at one.
	/// </summary>
	public void DoBounce()
	{
		Vector3 originalScale = Vector3.one;
		Vector3 toScale = originalScale*1.6f;
		Transform t = this.transform;
		
		if(sequence != null)
		{
			sequence.Kill();
			sequence = null;
		}
		
		sequence = new Sequence();
		sequence.Append(HOTween.To(t, 0.3f, new TweenParms().Prop("localScale", toScale).Ease(EaseType.EaseOutBack)));
		sequence.Append(HOTween.To(t, 0.3f, new TweenParms().Prop("localScale", originalScale).Ease(EaseType.EaseOutBack)));
		sequence.Play();
	}
	
	/// <summary>
	/// Killing a bounce can leave the scale mid-tween, so it is reset to one; the sprite is swapped
	/// only on the first call and never reverts.
	/// </summary>
	public void Stretch()
	{
		if(sequence != null)
		{
			sequence.Kill();
			sequence = null;
			this.transform.localScale = Vector3.one;
		}
		
		if(stretched == false)
		{
			stretched = true;
			Sprite.SetSprite(ChooseRandomSprite());
		}
	}
	
	private string ChooseRandomSprite()
	{
		return "line" + NonBattleRandomGenerator.GetInstance().Range(1,4);
	}
}
