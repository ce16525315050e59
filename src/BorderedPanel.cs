/*
 * Sets this object's UIPanel clip range to the UI camera's visible area, inset by a border on each
 * side, once at Start.
 */
using UnityEngine;

public class BorderedPanel : MonoBehaviour
{
    public Vector2 borderBottomLeft = new Vector2(0, 0);
    public Vector2 borderTopRight = new Vector2(0, 0);
    // Use this for initialization
    private void Start()
    {
        ApplyBorder();
    }

    private void ApplyBorder()
    {
        UIPanel panel = GetComponent<UIPanel>();
        Camera cam = RootUI.FindOrCreateRootUI().uiCamera;
        Vector3 leftBottom = cam.ViewportToWorldPoint(new Vector3(0, 0, 0));
        Vector3 rightTop = cam.ViewportToWorldPoint(new Vector3(1, 1, 0));
        // The viewport corners are moved into this transform's local space, in which the clip
        // range is expressed.
        leftBottom = transform.worldToLocalMatrix.MultiplyPoint(leftBottom);
        rightTop = transform.worldToLocalMatrix.MultiplyPoint(rightTop);

        leftBottom.x += borderBottomLeft.x;
        leftBottom.y += borderBottomLeft.y;
        rightTop.x -= borderTopRight.x;
        rightTop.y -= borderTopRight.y;

        // The clip range is centre x, centre y, width, height. Example: corners (-500,-300) and
        // (500,300) with borders (10,20) and (30,40) become (-490,-280) and (470,260), giving
        // centre (-10,-10) and size 960 by 540.
        panel.clipRange = new Vector4((rightTop.x + leftBottom.x) * 0.5f, (rightTop.y + leftBottom.y) * 0.5f, rightTop.x - leftBottom.x, rightTop.y - leftBottom.y);
    }
}
