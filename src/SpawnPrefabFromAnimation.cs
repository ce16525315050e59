/*
 * Instantiates up to two prefabs on demand, parents each copy under a holder and resets its local
 * position and rotation; a null prefab is skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnPrefabFromAnimation : MonoBehaviour {

	// variables
	public GameObject Prefab1;
	public GameObject Prefab2;
	public GameObject Prefab1Holder;
	public GameObject Prefab2Holder;
	public List<GameObject> PrefabSequenceHolder;
	private int sequenceIndex = 0;

	public void SpawnAllPrefab() {
		Spawn(Prefab1, Prefab1Holder);
		Spawn(Prefab2, Prefab2Holder);
	}

	public void SpawnPrefab1() {
		Spawn(Prefab1, Prefab1Holder);
	}

	public void SpawnPrefab2() {
		Spawn(Prefab2, Prefab2Holder);
	}

	private void Spawn(GameObject prefab, GameObject holder) {
		if (prefab) {
			GameObject go = Instantiate(prefab) as GameObject;
			// Without a holder, the copy is parented to this object.
			go.transform.parent = holder ? holder.transform : transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
		}
	}

	public void SpawnFromSequence() {
		if (PrefabSequenceHolder != null && PrefabSequenceHolder.Count > 0) {
			// Wrapping before use keeps the index valid if the list shrank; with three holders,
			// calls use 0, 1, 2, 0.
			if (sequenceIndex >= PrefabSequenceHolder.Count) {
				sequenceIndex = 0;
			}
			Spawn(Prefab1, PrefabSequenceHolder[sequenceIndex]);
			Spawn(Prefab2, PrefabSequenceHolder[sequenceIndex]);
			sequenceIndex += 1;
		}
	}
}
