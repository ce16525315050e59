/*
 * Lets code that is not a MonoBehaviour start and stop coroutines through the CoroutineHelper
 * interface. The work is done by a single CoroutineHelperBehaviour on a GameObject that is kept
 * across scene loads. GetCoroutineHelper creates that object on first use. Destroy stops its
 * coroutines and destroys it, so the next GetCoroutineHelper call builds a fresh one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour itself.
/// </summary>
public interface CoroutineHelper {
	void StopAllCoroutines ();
	Coroutine StartCoroutine (IEnumerator routine);
}

public class CoroutineHelperBehaviour : MonoBehaviour, CoroutineHelper {
	void CoroutineHelper.StopAllCoroutines () {
		StopAllCoroutines ();
	}

	Coroutine CoroutineHelper.StartCoroutine (IEnumerator routine) {
		return StartCoroutine (routine);
	}
}

public static class CoroutineHelperManager {
	private static CoroutineHelper _instance = null;
	private static GameObject _gameObject = null;

	public static void Destroy() {
		Logger.Info ("Destroying coroutine helper.");

		if (_instance != null) {
			Logger.Info ("Stopping all coroutines on coroutine helper.");
			_instance.StopAllCoroutines();

			GameObject.Destroy(_gameObject);
			_gameObject = null;
			_instance = null;
		}
	}

	public static CoroutineHelper GetCoroutineHelper() {
		// Tests the GameObject rather than the instance: a destroyed Unity object compares equal
		// to null, so a helper whose object was destroyed elsewhere is recreated.
		if(_gameObject == null) {
			_gameObject = new GameObject("CoroutineHelper");
			GameObject.DontDestroyOnLoad(_gameObject);
			_instance = _gameObject.AddComponent<CoroutineHelperBehaviour>();
			Debug.LogWarning("Creating CoroutineHelper '" + _instance + "'.");
		}
		return _instance;
	}
}
