/*
 * Spawns the assigned prefab once as a child on Awake, and outlines the prefab collider's size as
 * a wire-cube gizmo at this object's position.
 */
using UnityEngine;

public class NGUIPrefabPlaceholder : MonoBehaviour {
    public GameObject prefab;
    public GameObject Child { get; private set; }
    void Awake () {
        EnsureInit();
    }
    void Update () {
        
    }
    void EnsureInit(){
        // Guards against a missing prefab and against spawning a second child.
        if(prefab == null || Child != null)
            return;

        Child = NGUITools.AddChild(gameObject, prefab);
        
    }
    void OnDrawGizmos(){
        if(prefab && prefab.GetComponent<Collider>()){
            Vector3 size = prefab.GetComponent<Collider>().bounds.size;
            Gizmos.DrawWireCube(transform.position, size);
        }
    }
}
