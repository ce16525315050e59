/*
 * After a fuse delay, activates the target objects (direct children if none are assigned), then
 * after a second delay stops their legacy particle emitters emitting.
 */
using UnityEngine;
using System.Collections;

public class TimeEnabler : MonoBehaviour
{
	public float fuseSeconds = 5.0f;
	public float disableEmitterSeconds = 1.0f;
	public GameObject[] targets = new GameObject[0];
	
	void Awake()
	{
		// A null or empty array falls back to every direct child.
		if(targets == null || targets.Length == 0)
		{
			targets = new GameObject[transform.childCount];
			for(int i = 0; i < targets.Length; i++)
			{
				targets[i] = transform.GetChild(i).gameObject;
			}
		}
	}
	
	void Start()
	{
		// Running on another object's helper keeps the timer going if this object is disabled.
		GameManager.instance.GetCoroutineHelper ().StartCoroutine (WaitForEnable ());
	}
	
	IEnumerator WaitForEnable()
	{
		yield return new WaitForSeconds(fuseSeconds);
		foreach(GameObject target in targets)
		{
			// Skips unassigned or destroyed entries.
			if((bool)target)
				target.SetActive(true);
		}
	
		// Zero or less leaves emitters running.
		if(disableEmitterSeconds > 0.0f)
		{
			yield return new WaitForSeconds(disableEmitterSeconds);
			foreach(GameObject target in targets)
			{
				if((bool)target && (bool)target.GetComponent<ParticleEmitter>())
					target.GetComponent<ParticleEmitter>().emit = false;
			}
		}
	}
}
