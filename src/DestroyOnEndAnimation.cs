/*
 * Destroys its game object once its Animation stops playing, polling every 0.1 seconds through a
 * shared coroutine helper.
 */
using System.Collections;
using UnityEngine;

public class DestroyOnEndAnimation : MonoBehaviour
{
	private Animation ani;

	public void Start()
	{
		ani = GetComponent<Animation>();
		CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Destroy());
	}

	private IEnumerator Destroy()
	{
		yield return new WaitForSeconds(0.1f);
		// Stops polling if this component was already destroyed.
		if ((bool)this)
		{
			if ((bool)ani && ani.isPlaying)
			{
				CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Destroy());
			}
			else
			{
				Object.Destroy(base.gameObject);
			}
		}
	}
}
