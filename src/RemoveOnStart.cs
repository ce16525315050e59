/*
 * Destroys the GameObject it is attached to as soon as the component wakes.
 */
using UnityEngine;

internal class RemoveOnStart : MonoBehaviour
{
	public void Awake()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
