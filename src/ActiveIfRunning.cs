/*
 * Switches on every GameObject in targets once, when Start runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActiveIfRunning : MonoBehaviour {
    public List<GameObject> targets;

    // Use this for initialization
    void Start () {
        foreach (GameObject go in targets) {
            go.SetActive(true);
        }
    }
}
