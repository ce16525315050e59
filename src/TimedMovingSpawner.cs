/*
 * Spawns one Prefab instance at a time and slides it by Translation per second until it has
 * travelled Distance. It then destroys the instance and waits a random delay between DelayMin and
 * DelayMax before spawning the next. The spawner turns itself off at start when there is no
 * prefab, or when Season is set and that season is not active.
 */
using System;
using UnityEngine;

public class TimedMovingSpawner : MonoBehaviour
{
	public float DelayMin = 1;
	public float DelayMax = 5;
	public GameObject Prefab;
	public bool SpawnNow;
	public Vector3 Translation = Vector3.one;
	public float Distance = 10;
	public string Season;

	private GameObject current;
	private float distanceLeft;
	private float delayLeft;

	// Use this for initialization
	void Start()
	{
		ResetDelay();
		if (!Prefab)
			enabled = false;

		if (!string.IsNullOrEmpty(Season) && !GameManager.instance.gameConfig.isSeasonActive(Season))
			enabled = false;

	}

	// Update is called once per frame
	void Update()
	{
		if (current)
		{
			Vector3 delta = Translation * Time.deltaTime;
			current.transform.Translate(delta);
			// Distance is counted as the magnitude of each step. For example, Translation (1,1,1)
			// moves about 1.73 units per second, so a Distance of 10 takes about 5.8 seconds.
			distanceLeft -= delta.magnitude;
			if (distanceLeft <= 0)
			{
				Destroy(current);
				ResetDelay();
			}
		}
		else
		{
			delayLeft -= Time.deltaTime;
			if (delayLeft <= 0)
				Spawn();
		}
	}

	private void Spawn()
	{
		distanceLeft = Distance;
		current = (GameObject)Instantiate(Prefab);
		// If we deleted the game object already, stop this message loop
		if (current)
		{
			current.transform.parent = transform;
			// The instance starts at the spawner's position, rotation and scale.
			current.transform.position = transform.position;
			current.transform.rotation = transform.rotation;
			current.transform.localScale = transform.localScale;
		}
		else
		{
			enabled = false;
		}
	}

	private void ResetDelay()
	{
		delayLeft = UnityEngine.Random.Range(DelayMin, DelayMax);
	}
}
