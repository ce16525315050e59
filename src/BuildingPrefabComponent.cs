/*
 * Stores a building's base and ground objects and a custom-ground flag.
 */
using UnityEngine;

public class BuildingPrefabComponent : MonoBehaviour
{
	public GameObject Base;

	public GameObject Ground;

	public bool UsesCustomGround = false;

	private void Start()
	{
	}
}
