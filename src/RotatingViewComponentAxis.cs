/*
 * Spins the object on its Euler Y angle, advancing it each frame by turns per second times 360
 * degrees.
 */
using UnityEngine;

public class RotatingViewComponentAxis : MonoBehaviour
{
	public float RotationsPerSecond;

	private Vector3 rotation;
	/// <summary>
	/// Degrees per second; for example, 0.5 turns gives 180.
	/// </summary>
	private float rotRate;

	void Start()
	{
		rotation = transform.eulerAngles;
		rotRate = RotationsPerSecond * 360.0f;
}

	public void SetRotationsPerSecond(float rot)
	{
		RotationsPerSecond = rot;
		rotRate = RotationsPerSecond * 360.0f;
	}


	void Update()
	{
		if (this)
		{
			rotation.y += Time.deltaTime * rotRate;
			transform.eulerAngles = rotation;
		}
	}
}
