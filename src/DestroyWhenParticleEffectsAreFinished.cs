/*
 * Destroys its game object once none of the particle systems found under it on Start reports being
 * alive, checking every frame.
 */
using UnityEngine;
using System.Reflection;

public class DestroyWhenParticleEffectsAreFinished : MonoBehaviour {
	private ParticleSystem[] particleSystems;

	public bool OptimiseIsAliveCall = false;

	// Use this for initialization
	void Start () {
		// Collected once, so systems added later are not checked; with none found, the object is
		// destroyed on the first Update.
		this.particleSystems = this.GetComponentsInChildren<ParticleSystem>();
	}

	void Update () {
		if (this.particleSystems != null)
		{
			// Stays true only if no system reports alive; the loop stops at the first live one.
			bool anyAlive = true;
			for (int i = 0; i < this.particleSystems.Length; i++)
			{
				bool alive = this.IsAlive(this.particleSystems[i]);
				if (alive)
				{
					anyAlive = false;
					break;
				}
			}

			if (anyAlive)
			{
				Destroy(this.gameObject);
			}
		}
	}

	private static MethodInfo cachedMethodInfo = null;

	private bool IsAlive(ParticleSystem particleSystem)
	{
		bool alive = false;
		if (particleSystem != null)
		{
			if (this.OptimiseIsAliveCall)
			{
				if (cachedMethodInfo == null)
				{
					// Looked up once and cached in a static shared by all instances; if the method
					// is not found, every system counts as not alive.
					cachedMethodInfo = typeof(ParticleSystem).GetMethod("Internal_IsAlive", BindingFlags.NonPublic | BindingFlags.Instance);
				}

				if (cachedMethodInfo != null)
				{
					alive = (bool)cachedMethodInfo.Invoke(particleSystem, null);
				}
			}
			else
			{
				alive = particleSystem.IsAlive();
			}
		}

		return alive;
	}
}
