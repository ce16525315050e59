/*
 * Draws a lightning bolt from the source entity's render position to a point above TargetPos. Each
 * frame it stretches and aims the Line object and moves every end point there. The object destroys
 * itself after animationTime seconds, when the target is gone, or once it has no children left.
 */
using UnityEngine;
using System.Collections.Generic;

public class LighteningView : MonoBehaviour
{
	public TileEntity Source;
	public ITileEntityTarget Target;
	public Vector2         TargetPos;
	public float           EndHeight = 0.2f;
	public List<GameObject> StartPoints;
	public List<GameObject> EndPoints;
	public GameObject       Line;

	public float animationTime = 6f;
	
	Vector3 startingPosition;
	float timeSoFar;
	
	void Start()
	{
		timeSoFar = 0f;
		if (Source != null)
		{
			transform.position = Vector3.zero;
			startingPosition = Source.GetRenderPosition();
			StartPoints.ForEach(point => {
				point.transform.position = startingPosition;
				});
			// Runs one Update straight away, so the line and end points are already positioned
			// during Start.
			Update();
		}

		if (Target != null)
		{
			EndHeight = Target.GetProjectileHeight();
		}
	}

	Vector3 GetEndPosition()
	{
		// TargetPos is a ground-plane point: its x and y become world x and z, and EndHeight is
		// the world y.
		Vector3 endPosition = new Vector3(TargetPos.x, EndHeight, TargetPos.y);
		return endPosition;
	}

	void Update()
	{
		timeSoFar += Time.deltaTime;
		if (timeSoFar > animationTime)
		{
			Destroy(gameObject);
		}

		if (Source == null)
			return;

		if (Target == null)
		{
			Destroy(gameObject);
			return;
		}

		Vector3 endPosition = GetEndPosition();

		if (Line)
		{
			Transform t = Line.transform;
			t.position = endPosition;
			Vector3 dif = startingPosition - endPosition;
			float length = dif.magnitude;
			// The line's local Y is scaled to the distance between the points; e.g. a start at
			// (0,0,0) and an end at (3,0.2,4) give about 5.0. The look rotation plus the 90 degree
			// turn lay that stretched axis along the line between them.
			t.localScale = new Vector3(1,length,1);
			t.rotation = Quaternion.LookRotation(dif, Vector3.up);
			t.Rotate(Vector3.left, 90f, Space.Self);

			// So I see that the lightening animation when the height is increased is 
			// slightly wrong, but when the tiling is set here it's all part of the magic
			// These are just a happy accident
			NcUvAnimation[] anims = Line.GetComponentsInChildren<NcUvAnimation>();
			foreach( NcUvAnimation anim in anims  )
			{
				// Tiling follows half the length, so a 5-unit bolt gets tiling 2.5.
				anim.m_fTilingY = length * 0.5f;
			}

			if (Line.transform.childCount == 0)
				Destroy(Line);
		}

		for (int i = 0; i < EndPoints.Count; i++)
		{
			var ep = EndPoints[i];
			if (ep)
				ep.transform.position = endPosition;
		}

		if (transform.childCount == 0)
			Destroy (gameObject);
	}
}
