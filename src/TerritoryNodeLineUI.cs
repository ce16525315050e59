/*
 * Stretches a UI sprite between two transforms each frame. Create parents the prefab and stores
 * the ends, Start takes the map camera, and LateUpdate positions, rotates and scales the sprite.
 */
using UnityEngine;

public class TerritoryNodeLineUI : MonoBehaviour {
    public UISprite Sprite;
    private Transform From;
    private Transform To;

    private Camera worldCam;

	// Use this for initialization
	void Start () {
        worldCam = TerritoryMap.Current.Camera;
	}

    void LateUpdate()
    {
        transform.position = From.position;
        Vector3 delta = To.position - From.position;
        float angle = Mathf.Atan2(delta.y, delta.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.Euler(0, 0, angle);

        // Thickness shrinks as the camera zooms out: size 5 gives 1, size 10 gives 0.5; x scale is
        // the world distance between the ends.
        Vector3 scale = Vector3.one * 5/worldCam.orthographicSize;
        scale.x = delta.magnitude;
        transform.localScale = scale;
    }

    public static TerritoryNodeLineUI Create(GameObject parent, Transform from, Transform to)
    {
        
        GameObject go = NGUITools.AddChild(parent, Resources.Load("territory/TerritoryNodeLineUI") as GameObject);
        TerritoryNodeLineUI line = go.GetComponent<TerritoryNodeLineUI>();
        line.From = from;
        line.To = to;

        return line;
    }
}
