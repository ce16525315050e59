/*
 * Keeps a UI element placed over a target object in the world and removes the element once the
 * target is gone. PointToTransform attaches a TrackedObject to the target and subscribes to its
 * destruction event. Update then mirrors the target's active state onto ChildObject and moves this
 * transform only when the target's position has changed. The static helpers map world positions to
 * UI positions, either with a fixed isometric formula scaled by the UI root height or by
 * projecting through a world camera and a UI camera.
 */
using UnityEngine;

public class WorldToUITracker : MonoBehaviour {

    /// <summary>
    /// A wrapper script that adds "OnDestroy" to a GameObject.
    /// </summary>
    public class TrackedObject : MonoBehaviour 
    {
        public event System.Action Destroyed;
        void OnDestroy()
        {
            if(Destroyed != null)
                Destroyed();
        }
    }

    public GameObject ChildObject = null;

    private TrackedObject pointingTransform  = null;
    private Vector3 offset = Vector3.zero;
    private WorldView world = null;
    private Vector3 lastPosition;
    private bool IsDisabled = false;
    public bool RelayClickToTarget = true;

    public void Start()
    {
        world = WorldView.current;

        //invalidate
        lastPosition.z = 1000;
        // Update runs at once so the element is placed before its first frame, and the z of 1000
        // makes the first position comparison differ. If PointToTransform has not been called by
        // now, this call destroys the object.
        Update();
    }

    void OnPress(bool pressed)
    {
        if(RelayClickToTarget && pointingTransform)
            pointingTransform.gameObject.SendMessage("OnUIPress", pressed, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Any earlier target is unsubscribed first, and an existing TrackedObject on the new target is
    /// reused, so each target is subscribed only once. Passing a null transform keeps the previous
    /// offset.
    /// </summary>
    public void PointToTransform(Transform t, Vector3 offsett)
    {
        if(pointingTransform)
            pointingTransform.Destroyed -= PointingTransform_Destroyed;

        if(!t)
            pointingTransform = null;
        else
        {
            pointingTransform = t.GetComponent<TrackedObject>();
            if(pointingTransform == null)
                pointingTransform = t.gameObject.AddComponent<TrackedObject>();
            pointingTransform.Destroyed += PointingTransform_Destroyed;
            offset = offsett;
        }
    }

    void PointingTransform_Destroyed ()
    {
        // While this object is active, Update finds the target gone and destroys it there.
        // Inactive objects get no Update, so they are destroyed here.
        if(this && !gameObject.activeInHierarchy)
            Destroy(gameObject);
    }

    void OnDestroy()
    {
        if(pointingTransform)
            pointingTransform.Destroyed -= PointingTransform_Destroyed;
    }

    public void Update()
    {
        if(pointingTransform)
        {
            // IsDisabled records the last state pushed to ChildObject, so SetActive is called only
            // when the target's activeSelf flips.
            if(IsDisabled && pointingTransform.gameObject.activeSelf)
            {
                if(ChildObject != null)
                {
                    ChildObject.SetActive(true);
                }
                IsDisabled = false;
            }

            if(!IsDisabled && !pointingTransform.gameObject.activeSelf)
            {
                if(ChildObject != null)
                {
                    ChildObject.SetActive(false);
                }
                IsDisabled = true;
            }

            var targetPosition = useLocalPosition ? pointingTransform.transform.localPosition : pointingTransform.transform.position;
            if(lastPosition != targetPosition) {
                lastPosition = targetPosition;
                Position(targetPosition + offset, world, transform);
            }
        }   
        else
        {
            Destroy(gameObject);
        }
    }

    private bool useLocalPosition = true;
    /// <summary>
    /// Example: with activeHeight 720 the scale is 190.8, so world point (1,0,0) with
    /// UIOrthographicSize 10 gives (25.44, -19.08, 0.1), because the whole vector, z included, is
    /// divided. World y is ignored.
    /// </summary>
    public static void Position(Vector3 worldPosition, WorldView world, Transform t)
    {
        var uiroot = RootUI.FindOrCreateRootUI().UIRoot;
        var scale = uiroot.activeHeight * 0.265f;
        t.localPosition = new Vector3((worldPosition.x * scale + worldPosition.z * scale) * (4f / 3),
                                        worldPosition.z * scale - worldPosition.x  * scale,
                                        1) / (world.UIOrthographicSize);

    }

    public static void PositionUsingWorld(Vector3 worldPosition, Camera uiCam, WorldView world, Transform t)
    {
        PositionUsingWorldCamera(world.Camera, worldPosition, uiCam, t);
    }
    public static void PositionUsingWorldCamera(Camera worldCam, Vector3 worldPosition, Camera uiCam, Transform t)
    {
        t.position = GetScreenPositionFromWorldCamera(worldCam, worldPosition, uiCam);
    }
    public static Vector3 GetScreenPositionFromWorldCamera(Camera worldCam, Vector3 worldPosition, Camera uiCam)
    {
        var screenPosition = worldCam.WorldToViewportPoint(worldPosition);
        var pixelRect = uiCam.pixelRect;
        // Viewport coordinates in 0..1 are scaled to the UI camera's pixel size before being
        // converted back to a world point, whose z is then fixed at 1.
        screenPosition.x *= pixelRect.width;
        screenPosition.y *= pixelRect.height;
        screenPosition = uiCam.ScreenToWorldPoint(screenPosition);
        screenPosition.z = 1;

        return screenPosition;
    }
}
