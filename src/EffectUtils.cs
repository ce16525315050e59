using UnityEngine;

/// <summary>
/// Effect helpers for the entity views.
/// </summary>
public static class EffectUtils
{
	/// <summary>
	/// Instantiates the effect prefab under holder at its origin, unrotated, and returns the new object.
	/// </summary>
	public static GameObject SpawnEffect(GameObject effect, Transform holder)
	{
		GameObject effectObject = GameObject.Instantiate(effect) as GameObject;
		effectObject.transform.parent = holder;
		effectObject.transform.localPosition = Vector3.zero;
		effectObject.transform.localRotation = Quaternion.identity;
		return effectObject;
	}
}
