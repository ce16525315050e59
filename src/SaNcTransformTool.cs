using UnityEngine;

/// <summary>
/// Transform helpers.
/// </summary>
public static class SaNcTransformTool
{
	/// <summary>
	/// Gives target the local position, rotation and scale of source.
	/// </summary>
	public static void CopyLocalTransform(Transform source, Transform target)
	{
		target.localPosition = source.localPosition;
		target.localRotation = source.localRotation;
		target.localScale = source.localScale;
	}
}
