/*
 * Turns a press and release on this object's collider into OnClick, ignoring releases over UI and
 * drags of 20 pixels or more.
 */
using System;
using UnityEngine;

public class TerritoryRegion : MonoBehaviour
{
    // Event raised on a click on the region
    public event Action OnClick;

    private Vector3 mouseStart;

    private void OnMouseDown()
    {
        mouseStart = Input.mousePosition;
    }

    private void OnMouseUpAsButton()
    {
        bool deadTouch = RootUI.IsTouchHittingUI();
        if (!deadTouch)
        {
            Vector3 mouseEnd = Input.mousePosition;
            // A press at (100,100) and release at (110,115) are 18 px apart, so this counts as a
            // click.
            if ((mouseStart - mouseEnd).magnitude < 20)
            {
                if (OnClick != null)
                {
                    OnClick();
                }
            }
        }
    }
}
