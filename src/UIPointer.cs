/*
 * Positions an arrow pointer through UIAnchor offsets at a viewport point, a screen point or a
 * tracked GameObject. The arrow can stay hidden until TimeUntilShown seconds have passed.
 * CreateAndAddToUI loads an arrow prefab under the UI root and picks the variant from the pointer
 * type, working the type out from the target's screen position when it is Undefined. It then
 * starts tracking the target. While a GameObject is tracked, Update projects it to the screen
 * every frame, through the given camera or else the UI camera.
 */
using System;
using UnityEngine;

public class UIPointer : MonoBehaviour 
{
    public UIAnchor Pointer;
    /// <summary>
    /// When set, the arrow turns 180 degrees once the target is near the top of the screen; nothing
    /// rotates it back.
    /// </summary>
    bool flipVerticalToFit = false;

    Camera followingCamera;
    GameObject followingGameObject;

    public float TimeUntilShown = 3f;

    /// <summary>
    /// Wall-clock start time, so the delay is measured with DateTime.Now rather than with game
    /// time.
    /// </summary>
    DateTime timeCreated;
    bool needToShow;

    public void Start()
    {
        timeCreated = DateTime.Now;
        // A delay of 0 or less shows the pointer at once.
        if (TimeUntilShown > 0f)
        {
            needToShow = true;
            UIUtils.SetActiveIfExists(Pointer, false);
        }
    }

    public void PointViewPort(float x, float y)
    {
        // The other offset is zeroed so that only one positioning mode applies.
        Pointer.relativeOffset = new Vector2(x, y);
        Pointer.absoluteOffset = Vector2.zero;
    }

    public void PointUIGameObject(GameObject go, bool flip = true)
    {
        flipVerticalToFit = flip;
        // A null camera makes Update fall back to the UI camera.
        PointGameObject(go, null);
    }

    public void PointGameObject(GameObject go, Camera camera)
    {
        followingCamera = camera;
        followingGameObject = go;
        // Positions the pointer at once instead of on the next frame.
        Update();
    }

    public void PointScreen(float x, float y)
    {
        Pointer.relativeOffset = Vector2.zero;
        Pointer.absoluteOffset = new Vector2(x, y);
    }

    public void Update()
    {
        if (needToShow)
        {
            if (DateTime.Now.Subtract(timeCreated).TotalSeconds >= TimeUntilShown)
            {
                needToShow = false;
                UIUtils.SetActiveIfExists(Pointer, true);
            }
        }

        if (followingGameObject)
        {
            Camera theCamera = followingCamera;
            if (!theCamera)
            {
                UICamera uiCamera = RootUI.FindUICamera();
                if (uiCamera)
                {
                    theCamera = uiCamera.GetComponent<Camera>();
                }
            }

            if (theCamera != null)
            {
                Vector3 pos = theCamera.WorldToScreenPoint(followingGameObject.transform.position);
                PointScreen(pos.x, pos.y);

                // Within 150 pixels of the top edge the arrow is turned to point upward.
                if (flipVerticalToFit && pos.y > Screen.height - 150)
                {
                    Pointer.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                }
            }
        }
    }

    public void Remove()
    {
        GameObject.Destroy(gameObject);
    }

    public static UIPointer CreateAndAddToUI(UIPointerType pointerType, GameObject targetObject, Camera targetCamera = null)
    {
        UIPointer uiPointer = null;

        if (pointerType == UIPointerType.Undefined)
        {
            pointerType = CalculatePointerType(targetObject, targetCamera);
        }

        bool flipVertically = false;

        switch (pointerType)
        {
            // Down, Up and the default case share one prefab and may flip; only Left uses its own
            // prefab and never flips.
            case UIPointerType.Down:
                uiPointer = CreateAddToUI("UI/UIPointerArrow", new Vector3(0, 0, -50));
                flipVertically = true;
                break;
            case UIPointerType.Up:
                uiPointer = CreateAddToUI("UI/UIPointerArrow", new Vector3(0, 0, -50));
                flipVertically = true;
                break;
            case UIPointerType.Left:
                uiPointer = CreateAddToUI("UI/UIPointerArrowLeft", new Vector3(0, 0, -50));
                flipVertically = false;
                break;
            default:
                uiPointer = CreateAddToUI("UI/UIPointerArrow", new Vector3(0, 0, -50));
                flipVertically = true;
                break;
        }

        if(uiPointer != null && targetObject != null)
        {
            // This path leaves flipVerticalToFit false, so world-tracked pointers do not flip.
            if(targetCamera != null)
            {
                uiPointer.PointGameObject(targetObject, targetCamera);
            } 
            else
            {
                uiPointer.PointUIGameObject(targetObject, flipVertically);
            }
        }

        return uiPointer;
    }

    private static UIPointerType CalculatePointerType(GameObject targetObject, Camera targetCamera)
    {
        Camera theCamera = targetCamera;
        if (!theCamera)
        {
            UICamera uiCamera = RootUI.FindUICamera();
            if (uiCamera)
            {
                theCamera = uiCamera.GetComponent<Camera>();
            }
        }

        if (theCamera != null)
        {
            Vector3 pos = theCamera.WorldToScreenPoint(targetObject.transform.position);

            // e.g. on a 720-high screen, a target at (300, 600) gives Up because 600 > 570, and
            // one at (30, 600) gives Left because x is checked first.
            if (pos.x < 50)
            {
                return UIPointerType.Left;
            }
            else if (pos.y > Screen.height - 150)
            {
                return UIPointerType.Up;
            }
            else
            {
                return UIPointerType.Down;
            }
        }

        // Without any camera the type stays Undefined and the caller's default case is used.
        return UIPointerType.Undefined;
    }

	public static UIPointer CreateAddToUI(string resourcePath, Vector3 position)
	{
        GameObject pointer = RootUI.AddGameObjectToRoot(resourcePath);
        pointer.transform.localPosition = position;

		// Returns null when the prefab has no UIPointer component; CreateAndAddToUI checks for
		// that.
		return pointer.GetComponent<UIPointer>();
	}
}
