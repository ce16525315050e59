using UnityEngine;

public class AnchorFindCamera : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // newer version crashes because they didnt need to do null checks. NGUI broke this.
        UIAnchor anchor = GetComponent<UIAnchor>();
        if(anchor)
        {
            Transform parent = transform;
            // Walks up from this object, itself included, to the nearest UICamera and uses its
            // camera for the anchor.
            while (parent != null)
            {
                UICamera camera = parent.GetComponent<UICamera>();
                if (camera)
                {
                    anchor.uiCamera = camera.GetComponent<Camera>();
                    break;
                }
                parent = parent.parent;
            }
        }
	}
}
