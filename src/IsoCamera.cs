/*
 * Drives a Unity camera over a ground plane. Each frame, Update turns the scroll wheel and
 * two-finger pinches into zoom, and otherwise processDrag turns single-pointer drags into camera
 * moves plus a decaying inertia vector. Every move is followed by UpdateBound, which pushes the
 * camera back so the configured tile corners and optional sub-bound keep covering the screen; on a
 * vertical plane it uses ConstrainWithinBounds instead. Scripted pans and zooms run as HOTween
 * tweens on the camera transform or the camera, and a running transform tween blocks input unless
 * it was started as a soft pan. The class also offers a decaying screen shake on ShakeHolder and a
 * pause mode that renders one downsampled frame and culls everything except that snapshot's layer.
 */
using UnityEngine;
using Holoville.HOTween;
using System;
using UnityStandardAssets.ImageEffects;

public class IsoCamera : MonoBehaviour
{

    /// <summary>
    /// Screen-space distance in pixels the pointer must move from its press point before
    /// startedDragging turns on, which gates IsDraggingOrZooming; smaller moves still pan the
    /// camera.
    /// </summary>
    public float dragStartedStatePixelThreshold = 10;

    // a delegate for IsoCameraDragggable method
    public IsoCameraDraggable IsDraggableHandle;
    /// <summary>
    /// Upper zoom cap applied by GetMaxZoom when PandaDevice.SafeRegions is set.
    /// </summary>
    private const float SafeRegionsMaxZoom = 17f;
    public bool canZoom = true;
    /// <summary>
    /// When false, Update skips all scroll, pinch and drag handling, but the shake still runs.
    /// </summary>
    public bool canPan = true;

    public Camera theCamera;
    /// <summary>
    /// Shake writes random offsets to this object's local position rather than to theCamera's
    /// transform.
    /// </summary>
    public GameObject ShakeHolder;

    /// <summary>
    /// Zoom range: orthographic size for an orthographic camera, or the clamp on transform z in
    /// perspective mode (see addZoom).
    /// </summary>
    public float minZoom = 2;
    public float maxZoom = 24;

    /// <summary>
    /// Each frame without a pressed pointer, inertia is multiplied by this before it is applied. At
    /// 0.8, a step of 1.0 becomes 0.8, 0.64 and so on, and it stops moving the camera once its
    /// length is at or below initiaCutOff, here after 20 steps.
    /// </summary>
    public float initiaMultiplier = .8f;
    public float initiaCutOff = .01f;

    /// <summary>
    /// Optional scene objects whose world positions replace the default edges in
    /// ConstrainWithinBounds; the top and bottom limits supply their y coordinate.
    /// </summary>
    public GameObject leftHandLimit = null;
    public GameObject rightLimit;
    public GameObject topLimit;
    public GameObject bottomLimit;

    /// <summary>
    /// Default PanToPosition tween length in seconds when overSeconds is not positive.
    /// </summary>
    public float CameraTweenTime = 1.6f;
    public EaseType CameraTweenEaseType = EaseType.EaseInOutQuad;

    public bool IsPlaneHorizontal = true;

    /// <summary>
    /// Fraction of an overshoot removed in one ConstrainWithinBounds call: at 0.95, a camera 2
    /// units past its edge ends 0.1 units past.
    /// </summary>
    public float CAMERA_FRICTION = 0.95f;
    /// <summary>
    /// Extra margin, as a fraction of visible width or height, that the hard clamp in
    /// ConstrainWithinBounds lets the centre go past its soft edge when bleed is allowed.
    /// </summary>
    public float BORDER_HARD_LIMIT_PERCENTAGE = 0.1f;

    /// <summary>
    /// World points that UpdateBound keeps at or beyond the screen edges on a horizontal plane: the
    /// first is tested against the left and top edges, the second against the right and bottom.
    /// </summary>
    public Vector3 topLeftBoundTile = new Vector3(-34f, 0f, 20.8f);
    public Vector3 bottomRightBoundTile = new Vector3(74f, 0f, 19.3f);

    /// <summary>
    /// When set, may replace the default right-hand edge in ConstrainWithinBounds; rightLimit, if
    /// present, still overrides the result.
    /// </summary>
    public GetPanBarrierHandler GetPanBarrierHandler;
    /// <summary>
    /// Optional ground rectangle (x and z used) set by SetSubBound; UpdateBound applies it only
    /// while subTileBoundingMax.x is above zero.
    /// </summary>
    Vector3 subTileBoundingMin;
    Vector3 subTileBoundingMax;

    /// <summary>
    /// Inertia: a smoothed per-frame drag delta, applied and decayed after release.
    /// </summary>
    Vector3 initia = Vector3.zero;

    /// <summary>
    /// Offset set by PanAway and added to the camera on every UpdateBound call until PanAway stores
    /// another value.
    /// </summary>
    Vector3 panAway;

    /// <summary>
    /// True while a two-finger pinch is in progress.
    /// </summary>
    bool zooming = false;

    Plane groundPlane;
    /// <summary>
    /// dragging is set from the press frame on; startedDragging only once the pointer passes the
    /// pixel threshold.
    /// </summary>
    bool startedDragging = false;
    bool dragging = false;
    /// <summary>
    /// mouseDownPos is the ground point under the press or pinch midpoint, which dragging keeps
    /// under the pointer; lastDragMousePosition filters sub-0.1-pixel moves.
    /// </summary>
    Vector3 mouseDownScreenPos;
    Vector3 mouseDownPos;
    Vector3 lastDragMousePosition;

    /// <summary>
    /// Set by SoftPanToPosition and cleared by HardPanToPosition; when true, Update keeps taking
    /// input while a pan tween runs.
    /// </summary>
    bool softPanning = false;

    /// <summary>
    /// Pixel distance between the two touches on the previous pinch frame.
    /// </summary>
    float touchDistance;
    /// <summary>
    /// Captured in Awake so FlyIn, FlyOutToCurrent and ResumeRender can return to them.
    /// </summary>
    float initialOrthographicSize;
    int initialCullingMask;

    /// <summary>
    /// Shake amplitude and its decrease per second; the shake stops once the amplitude reaches zero
    /// or below.
    /// </summary>
    float shakeIntensity;
    float shakeDecay;

    GameObject pausedTexture;
    RenderTexture pausedRenderTexture;
    /// <summary>
    /// Layer of the paused snapshot object; PauseRender culls the camera to this layer alone.
    /// </summary>
    private static int pausedTextureLayer = 11;

    // reset bounds to full map
    public void ResetSubBound()
    {
        // Only the max x is tested in UpdateBound, so -1 turns the sub-bound off; the min values
        // keep whatever they held.
        subTileBoundingMax.x = -1;
        subTileBoundingMax.z = -1;
    }

    // set a smaller bound to constrain certain panning behaviour
    public void SetSubBound(float x, float y, float b, float r, bool useTileBound = false)
    {
        // Arguments map in order to min x, min z, max x and max z, so the sub-bound only takes
        // effect if b is positive.
        subTileBoundingMin.x = x;
        subTileBoundingMin.z = y;
        subTileBoundingMax.x = b;
        subTileBoundingMax.z = r;
    }

    public float GetMaxZoom()
    {
        // For example, maxZoom 24 gives 17 with SafeRegions and 24 without.
        return PandaDevice.SafeRegions ? Mathf.Min(maxZoom, SafeRegionsMaxZoom) : maxZoom;
    }

    #region Awake

    /// <summary>
    /// Picks a camera (this object's, else the main one), caches its culling mask and orthographic
    /// size, and builds the ground plane through the origin: y = 0 when horizontal, z = 0
    /// otherwise.
    /// </summary>
    void Awake()
    {
        
        if (theCamera == null)
        {
            theCamera = GetComponent<Camera>() ?? Camera.main;
        }

        initialCullingMask = theCamera.cullingMask;

        initialOrthographicSize = theCamera.orthographicSize;		

        groundPlane = new Plane(IsPlaneHorizontal ? Vector3.up : Vector3.forward, Vector3.zero);
    }

    #endregion

    void Update()
    {
        if (canPan)
        {
            // A running transform tween blocks input unless it is a soft pan.
            if (!IsPanning() || softPanning)
            {

                float ScrollWhellInput = Input.GetAxis("Mouse ScrollWheel");
                if (ScrollWhellInput != 0)
                {
                    // Scrolling up gives a negative amount, so the view shrinks; for example, a
                    // 0.1 notch calls addZoom(-2), which lowers orthographic size by 0.4.
                    addZoom(-ScrollWhellInput * 20, Vector3.zero);
                }
                if (Input.touchCount == 2)
                {
                    // Cancels any single-pointer drag so processDrag starts a fresh one once a
                    // finger lifts.
                    dragging = false;

                    float newTouchDistance = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);

                    Vector2 midPoint = (Input.touches[0].position + Input.touches[1].position) / 2;

                    float meh;
                    Ray r = theCamera.ScreenPointToRay(midPoint);

                    // meh receives the distance along the ray to the ground plane.
                    groundPlane.Raycast(r, out meh);



                    if (zooming)
                    {

                        // How far the ground point under the midpoint has slid from its anchor;
                        // adding it to the camera keeps that point under the fingers. Fingers
                        // spreading from 300 to 320 pixels give diff -20 and addZoom(-2), which
                        // lowers size by 0.4.
                        Vector3 mouseDownDelta = mouseDownPos - r.GetPoint(meh);

                        float diff = touchDistance - newTouchDistance;



                        addZoom(diff * .1f, mouseDownDelta);
                    }
                    else
                    {
                        // First pinch frame: stop camera tweens and inertia, anchor the ground
                        // point under the midpoint, and notify listeners.
                        HOTween.Kill(theCamera.transform);
                        initia = Vector3.zero;
                        zooming = true;
                        mouseDownPos = r.GetPoint(meh);
                        UpdateDragOrZoomState();
                    }
                    touchDistance = newTouchDistance;

                }
                else
                {
                    // Passing zooming lets processDrag re-anchor a drag on the frame a pinch ends
                    // while one finger stays down.
                    processDrag(zooming);


                    bool wasZooming = zooming;
                    zooming = false;

                    // Reports the end of a pinch only on the frame it ends.
                    if(wasZooming)
                    {
                        UpdateDragOrZoomState();
                    }
                }
            }
        }

        // screen shake
        if (shakeIntensity > 0 && ShakeHolder)
        {
            Vector3 p = ShakeHolder.transform.localPosition;
            // Each frame picks a fresh random x and z offset within plus or minus the amplitude,
            // leaving y, then lowers the amplitude linearly by shakeDecay per second.
            p.x = UnityEngine.Random.Range(-shakeIntensity, shakeIntensity);
            p.z = UnityEngine.Random.Range(-shakeIntensity, shakeIntensity);
            ShakeHolder.transform.localPosition = p;
            shakeIntensity -= shakeDecay * Time.deltaTime;
        }
    }

    /// <summary>
    /// On press, anchors the ground point under the pointer; each frame while held, moves the
    /// camera by the gap between that anchor and the point now under the pointer so the ground
    /// follows it; on release, coasts on inertia.
    /// </summary>
    void processDrag(bool waszooming)
    {
        // Three or more touches fall through to the release branch.
        if (Input.GetMouseButton(0) && Input.touchCount <= 1)
        {
            float distanceOnPlane;

            Ray mouseRay = theCamera.ScreenPointToRay(Input.mousePosition);
            Vector3 mousePosition = Input.mousePosition;


            if (dragging)
            {
                groundPlane.Raycast(mouseRay, out distanceOnPlane);

                if (!startedDragging)
                {
                    if ((mousePosition - mouseDownScreenPos).magnitude > dragStartedStatePixelThreshold)
                    {
                        startedDragging = true;
                    }
                }

                // Ignores sub-0.1-pixel jitter; holding still zeroes inertia so releasing after a
                // pause does not fling.
                if ((mousePosition - lastDragMousePosition).magnitude > 0.1f)
                {
                    lastDragMousePosition = mousePosition;

                    // Anchor minus the current ground point; moving the camera by it puts the
                    // anchor back under the pointer, because the projection shifts with the
                    // camera.
                    Vector3 mouseDelta = (mouseDownPos - mouseRay.GetPoint(distanceOnPlane));

                    // Exponential smoothing in which each frame's delta counts half: deltas of 2
                    // then 4 give 1, then 2.5.
                    initia = .5f * initia + .5f * mouseDelta;
                    theCamera.transform.position = theCamera.transform.position + mouseDelta;

                    UpdateBound();
                }
                else
                {
                    initia = Vector3.zero;
                }
            }
            else if (Input.GetMouseButtonDown(0) || waszooming)
            {
                // A drag begins on the press frame or on the frame a pinch ended, and only if the
                // handle allows it.
                if (IsDraggable)
                {
                    HOTween.Kill(theCamera.transform);
                    initia = Vector3.zero;
                    startedDragging = false;
                    dragging = true;

                    groundPlane.Raycast(mouseRay, out distanceOnPlane);

                    mouseDownScreenPos = mousePosition;
                    lastDragMousePosition = mousePosition;
                    mouseDownPos = mouseRay.GetPoint(distanceOnPlane);
                    UpdateBound();
                    UpdateDragOrZoomState();
                }
            }

        }
        else
        {
            // Released: decay inertia and keep moving while it exceeds the cut-off. Listeners are
            // notified on every such frame, not only on change.
            startedDragging = false;
            dragging = false;
            initia *= initiaMultiplier;
            if (initia.magnitude > initiaCutOff)
            {
                theCamera.transform.position = theCamera.transform.position + initia;
                UpdateBound();
            }
            UpdateDragOrZoomState();
        }
    }

    /// <summary>
    /// Raised with dragging || zooming; it can fire many times in a row with the same value.
    /// </summary>
    public event Action<bool> OnDragOrZoomChange;

    private void UpdateDragOrZoomState()
    {
        if(OnDragOrZoomChange != null)
        {
            OnDragOrZoomChange(dragging || zooming);
        }
    }

    public bool IsDraggingOrZooming
    {
        // Unlike the event, a drag only counts here after it passes
        // dragStartedStatePixelThreshold.
        get { return (dragging && startedDragging) || zooming; }
    }

    public bool HasInitia
    {
        get { return initia.magnitude > initiaCutOff; }
    }

    private bool IsDraggable
    {
        get { return IsDraggableHandle == null || IsDraggableHandle.Invoke(); }
    }

    #region Zooming

    // Strength of screen zooming
    public void addZoom(float amountToAdd, Vector3 positionOffset)
    {
        // Orthographic size grows by amount × 0.2; in perspective mode z drops by amount × 0.5.
        // Both are clamped to minZoom..GetMaxZoom(), then the offset is added and bounds are
        // applied.
        if (theCamera.orthographic)
        {
            theCamera.orthographicSize = Mathf.Clamp(theCamera.orthographicSize + (amountToAdd * .2f), minZoom, GetMaxZoom());
        }
        else
        {
            Vector3 newPos = theCamera.transform.position;
            newPos.z = Mathf.Clamp(newPos.z - (amountToAdd * .5f), minZoom, GetMaxZoom());
            theCamera.transform.position = newPos;
        }
        theCamera.transform.position += positionOffset;
        UpdateBound();
    }

    #endregion Zooming

    public void PanToBound()
    {
        // Tweens over 0.25 s to the ConstrainWithinBounds position with bleed allowed, on either
        // plane.
        Vector3 cameraPos = theCamera.transform.position;
        Vector3 pos = ConstrainWithinBounds(cameraPos, true);
        HOTween.To(theCamera.transform, 0.25f, new TweenParms().Prop("position", pos).Ease(CameraTweenEaseType));
    }

    public void UpdateBound() // bound the map within certain limits (e.g., bounding the camera within the map area)
    {
        // Vertical plane: snap straight to the ConstrainWithinBounds result.
        if (!IsPlaneHorizontal)
        {
            Vector3 cameraPos = theCamera.transform.position;
            theCamera.transform.position = ConstrainWithinBounds(cameraPos, true);

            return;
        }

        // Limit pan to bottom left tile
        float screenSizeX = Screen.width;
        float screenSizeY = Screen.height;
        float f;

        float TilePosDiffX = 0;
        float TilePosDiffZ = 0;
        // Added on every call, so each bound update moves the camera by panAway again.
        if (panAway != Vector3.zero)
        {
            theCamera.transform.position += panAway;
        }
        // Sub-bound pass: project screen corners (0,0) and (width,height) onto the ground and pull
        // the camera back by how far they pass the sub-bound. When both sides of one axis
        // overflow, the pushes are summed and halved, which centres the view: right overflow 3 and
        // left -1 give 1.
        if (subTileBoundingMax.x > 0)
        {
            //Bounce back to Barrier code.
            Ray topLeftScreenCoordinates = theCamera.ScreenPointToRay(new Vector3(0, 0, 0));

            groundPlane.Raycast(topLeftScreenCoordinates, out f);
            Vector3 topLeft = topLeftScreenCoordinates.GetPoint(f);

            Ray bottomRightScreenCoordinates = theCamera.ScreenPointToRay(new Vector3(0 + screenSizeX, 0 + screenSizeY, 0));
            groundPlane.Raycast(bottomRightScreenCoordinates, out f);
            Vector3 bottomRight = bottomRightScreenCoordinates.GetPoint(f);

            if (bottomRight.x > subTileBoundingMax.x)
            {
                TilePosDiffX = TilePosDiffX + (bottomRight.x - subTileBoundingMax.x);
            }

            if (topLeft.x < subTileBoundingMin.x)
            {
                bool wasNonZero = TilePosDiffX != 0;
                TilePosDiffX = TilePosDiffX + (topLeft.x - subTileBoundingMin.x);
                if (wasNonZero)
                {
                    TilePosDiffX = 0.5f * TilePosDiffX;
                }
            }

            if (bottomRight.z > subTileBoundingMax.z)
            {
                TilePosDiffZ = TilePosDiffZ + (bottomRight.z - subTileBoundingMax.z);
            }

            if (topLeft.z < subTileBoundingMin.z)
            {
                bool wasNonZero = TilePosDiffZ != 0;
                TilePosDiffZ = TilePosDiffZ + (topLeft.z - subTileBoundingMin.z);
                if (wasNonZero)
                {
                    TilePosDiffZ = 0.5f * TilePosDiffZ;
                }
            }

            if (TilePosDiffX != 0 || TilePosDiffZ != 0)
            {
                theCamera.transform.position -= new Vector3(TilePosDiffX, 0, TilePosDiffZ);
            }
        }

        // Tile pass: project the bound tiles to screen pixels. A positive gap between a tile and
        // its screen edge is visible area outside the map.
        Vector3 topLeftTile = theCamera.WorldToScreenPoint(topLeftBoundTile);
        Vector3 bottomRightTile = theCamera.WorldToScreenPoint(bottomRightBoundTile);

        //top left and bottom right of our current game camera in screen,
        //constrains to current camera 
        TilePosDiffX = 0f;
        TilePosDiffZ = 0f;
        // Same sum-and-halve rule in pixels; screen x drives world x and screen y drives world z.
        if (topLeftTile.x > 0)
        {
            TilePosDiffX = TilePosDiffX + topLeftTile.x;
        }
        if (bottomRightTile.x < screenSizeX)
        {
            bool wasNonZero = TilePosDiffX != 0;
            TilePosDiffX = TilePosDiffX + (bottomRightTile.x - screenSizeX);
            if (wasNonZero)
            {
                TilePosDiffX = 0.5f * TilePosDiffX;
            }
        }
        if (bottomRightTile.y > 0)
        {
            TilePosDiffZ = TilePosDiffZ + bottomRightTile.y;
        }
        if (topLeftTile.y < screenSizeY)
        {
            bool wasNonZero = TilePosDiffZ != 0;
            TilePosDiffZ = TilePosDiffZ + (topLeftTile.y - screenSizeY);
            if (wasNonZero)
            {
                TilePosDiffZ = 0.5f * TilePosDiffZ;
            }
        }

        if (TilePosDiffX != 0 || TilePosDiffZ != 0)
        {
            // Converts the pixel gap to a world shift by ray-casting screen (0,0) and (gapX, gapZ)
            // to the ground and moving by their difference. For example, a 30 px left gap moves
            // the camera right by the ground distance that 30 px spans, bringing the tile to the
            // edge.
            Ray topLeftScreenCoordinates = theCamera.ScreenPointToRay(new Vector3(0, 0, 0));

            groundPlane.Raycast(topLeftScreenCoordinates, out f);
            Vector3 topLeft = topLeftScreenCoordinates.GetPoint(f);

            Ray topLeftScreenL = theCamera.ScreenPointToRay(new Vector3(TilePosDiffX, TilePosDiffZ, 0));

            groundPlane.Raycast(topLeftScreenL, out f);
            Vector3 topLeftL = topLeftScreenL.GetPoint(f);
            theCamera.transform.position += topLeftL - topLeft;
        }
    }

    /// <summary>
    /// pans it back inbounds
    /// </summary>
    /// <returns>The within bounds.</returns>
    /// <param name="cameraPos">Camera position.</param>
    Vector3 ConstrainWithinBounds(Vector3 cameraPos, bool allowBleed)
    {
        // Works on camera x and y. Limit objects, then the handler, may replace these defaults;
        // the edges are then narrowed by half the view, overshoot is pulled back by friction, and
        // a hard clamp is applied.
        float minX = -6.7f;
        float maxX = 180;
        float minZ = -9;
        float maxZ = 5;

        if (this.GetPanBarrierHandler != null)
        {
            maxX = this.GetPanBarrierHandler(maxX);
        }

        if (leftHandLimit != null)
        {
            minX = leftHandLimit.transform.position.x;
        }

        if (rightLimit != null)
        {
            maxX = rightLimit.transform.position.x;
        }

        if (topLimit != null)
        {
            maxZ = topLimit.transform.position.y;
        }

        if (bottomLimit != null)
        {
            minZ = bottomLimit.transform.position.y;
        }

        // World view size from viewport corners (0,0,0) and (1,1,1); the centre must stay half of
        // it inside each edge, so maxX 180 with view width 20 gives a centre limit of 170.
        Vector3 view0 = theCamera.ViewportToWorldPoint(new Vector3());
        Vector3 view1 = theCamera.ViewportToWorldPoint(Vector3.one);
        float viewLength = view1.x - view0.x;
        float viewHeight = view1.y - view0.y;

        //The camera pos should be LESS than or GREATER THAN these points... so that it WILL NOT GO PAST
        float newMaxCamX = (maxX - (viewLength * 0.5f));
        float newMinCamX = (minX + (viewLength * 0.5f));
        float newMaxCamY = (maxZ - (viewHeight * 0.5f)); //Actually Z 
        float newMinCamY = (minZ + (viewHeight * 0.5f)); //Actually Z 

        //Apply Easy Fix to Friction
        if (cameraPos.x > newMaxCamX)
        {
            // Each test uses the already adjusted value, so a view wider than the range is pulled
            // by both checks in turn.
            cameraPos.x = cameraPos.x + ((newMaxCamX - cameraPos.x) * CAMERA_FRICTION);
        }
        if (cameraPos.x < newMinCamX)
        {
            cameraPos.x = cameraPos.x + ((newMinCamX - cameraPos.x) * CAMERA_FRICTION);
        }
        if (cameraPos.y > newMaxCamY)
        {
            cameraPos.y = cameraPos.y + ((newMaxCamY - cameraPos.y) * CAMERA_FRICTION);
        }
        if (cameraPos.y < newMinCamY)
        {
            cameraPos.y = cameraPos.y + ((newMinCamY - cameraPos.y) * CAMERA_FRICTION);
        }

        //Apply Method of making Map probably bleed less
        float maxXCap = newMaxCamX + (allowBleed ? (viewLength * BORDER_HARD_LIMIT_PERCENTAGE) : 0);
        float minXCap = newMinCamX - (allowBleed ? (viewLength * BORDER_HARD_LIMIT_PERCENTAGE) : 0); 
        float minYCap = newMaxCamY + (allowBleed ? (viewHeight * BORDER_HARD_LIMIT_PERCENTAGE) : 0);
        float maxYCap = newMinCamY - (allowBleed ? (viewHeight * BORDER_HARD_LIMIT_PERCENTAGE) : 0); 

        //Strictly Clamp the Camera Position to within custom Bounds.
        cameraPos.x = Mathf.Clamp(cameraPos.x, minXCap, maxXCap);
        cameraPos.y = Mathf.Clamp(cameraPos.y, maxYCap, minYCap);


        return cameraPos;
    }

    public void PanAway(float speedX, float speedZ)
    {
        // (0, 0) stops the repeated offset in UpdateBound.
        panAway = new Vector3(speedX, 0, speedZ);
    }

    public bool IsPanning()
    {
        // True while any HOTween tween targets the camera transform; orthographicSize tweens
        // target the camera itself and do not count.
        return HOTween.IsTweening(theCamera.transform);
    }

    public void SoftPanToPosition(float targetX, float targetY, bool animated = true, float overSeconds = -1, bool constrain = true)
    {
        // Soft pans leave input live during the tween (see Update).
        softPanning = true;
        PanToPosition(targetX, targetY, animated, overSeconds, constrain);
    }
    public void HardPanToPosition(float targetX, float targetY, bool animated = true, float overSeconds = -1, bool constrain = true)
    {
        softPanning = false;
        PanToPosition(targetX, targetY, animated, overSeconds, constrain);
    }

    //Take in consideration Zoom Difference
    public void PanToPosition(float targetX, float targetY, bool animated = true, float overSeconds = -1, bool constrain = true)
    {
        //this was called when obj is destroyed
        if (theCamera == null) return;

        Vector3 newPosition;
        // Horizontal plane: shift the camera by the gap between the target and the ground point at
        // screen centre. A centre of (5,0,3) and target (8,1) give a shift of (3,0,-2). constrain
        // is not used on this plane.
        if (IsPlaneHorizontal)
        {
            Vector3 groundPlaneCenter = GetCameraCenterInGround();

            Vector3 cameraDifferenceFromCenter = new Vector3(targetX, 0f, targetY) - groundPlaneCenter;

            newPosition = theCamera.transform.position + cameraDifferenceFromCenter;
        }
        else
        {
            // Vertical plane: the target becomes camera x and y directly, keeping z.
            newPosition = new Vector3(targetX, targetY, theCamera.transform.position.z);

            if (constrain)
            {
                newPosition = ConstrainWithinBounds(newPosition, false);
            }
        }

        // A non-positive overSeconds, such as the default -1, falls back to CameraTweenTime.
        float durationInSeconds = overSeconds > 0 ? overSeconds : CameraTweenTime;

        // Animated pans re-run UpdateBound on each tween update; the instant path sets the
        // position without calling it.
        if (animated)
        {
            HOTween.To(theCamera.transform,
                       durationInSeconds,
                       new TweenParms()
                           .Prop("position", newPosition)
                           .Ease(CameraTweenEaseType)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
        }
        else
            theCamera.transform.position = newPosition;
    }

    public Vector3 GetCameraCenterInGround()
    {
        float groundPlaneZeroPoint;

        // Ray through the viewport centre, intersected with the ground plane.
        Ray ray = theCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f)); // Find the middle of the camera

        groundPlane.Raycast(ray, out groundPlaneZeroPoint);

        return ray.GetPoint(groundPlaneZeroPoint);
    }

    public void FlyIn()
    {
        // Jumps size to the initial size × the transition factor, then tweens back to the initial
        // size over 1 s; bounds are applied once before the tween, not during it.
        theCamera.orthographicSize = initialOrthographicSize * GameManager.instance.AppInitializer.TransitionManager.WorldViewTransitionZoomFactor;
        UpdateBound();
        HOTween.To(theCamera, 1.0f, new TweenParms().Prop("orthographicSize", initialOrthographicSize).Ease(EaseType.EaseOutQuad));
    }

    public void FlyOut()
    {
        // Current size × factor, clamped to the zoom range, tweened over 0.75 s with bounds
        // applied on each update.
        float zoomOut = theCamera.orthographicSize * GameManager.instance.AppInitializer.TransitionManager.WorldViewTransitionZoomFactor;
        zoomOut = Mathf.Clamp(zoomOut, minZoom, GetMaxZoom());
        HOTween.To(theCamera, 0.75f, new TweenParms().Prop("orthographicSize", zoomOut).Ease(CameraTweenEaseType)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }

    public void FlyOutToCurrent()
    {
        // Starting size is minZoom minus the zoom range × factor, which is below minZoom for a
        // positive factor; it then tweens to the initial size.
        theCamera.orthographicSize = minZoom - (GetMaxZoom() - minZoom) * GameManager.instance.AppInitializer.TransitionManager.MapViewTransitionZoomFactor;
        HOTween.To(theCamera, 1.0f, new TweenParms().Prop("orthographicSize", initialOrthographicSize).Ease(EaseType.EaseOutQuad)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }

    public void FlyInFromCurrent()
    {
        // Same computed size as FlyOutToCurrent, tweened to without re-running UpdateBound.
        float zoomOut = minZoom - (GetMaxZoom() - minZoom) * GameManager.instance.AppInitializer.TransitionManager.MapViewTransitionZoomFactor;
        HOTween.To(theCamera, 0.75f, new TweenParms().Prop("orthographicSize", zoomOut).Ease(CameraTweenEaseType));
    }

    public void Shake(float intensity, float time)
    {
        // A finished shake clears the old decay so the new shake's rate is used as is.
        if (shakeIntensity <= 0) shakeDecay = 0;
        // Overlapping shakes keep the larger amplitude and slower decay: Shake(1, 2) decays at
        // 0.5/s; a later Shake(0.5, 0.25), with decay 2, keeps amplitude 1 and decay 0.5.
        shakeIntensity = Mathf.Max(shakeIntensity, intensity);
        float decay = intensity / time;
        shakeDecay = shakeDecay > 0 ? Mathf.Min(shakeDecay, decay) : decay;
    }

    public void ZoomOut(float time = 1f, float offset = 0f)
    {
        if (theCamera == null) // NB: This situation was arising during a scene switch
        {
            return;
        }

        Vector3 newPosition;
        if (IsPlaneHorizontal)
        {
            // Centres the ground point (20, 0, 20); on a vertical plane, x and y become 20 within
            // bounds without bleed.
            Vector3 groundPlaneCenter = GetCameraCenterInGround();

            Vector3 cameraDifferenceFromCenter = new Vector3(20f, 0f, 20f) - groundPlaneCenter;

            newPosition = theCamera.transform.position + cameraDifferenceFromCenter;
        }
        else
        {
            newPosition = new Vector3(20f, 20f, theCamera.transform.position.z);
            newPosition = ConstrainWithinBounds(newPosition, false);
        }

        TweenParms tp = new TweenParms().Prop("position", newPosition).Ease(EaseType.EaseOutQuad).OnUpdate(UpdateBound);
        HOTween.To(theCamera.transform, time, tp);

        // Position and size tweens run together over time, and each re-runs UpdateBound.
        float zoomOut = GetMaxZoom() - offset;

        HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", zoomOut).Ease(CameraTweenEaseType)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }

    public void ZoomIn(float time, float targetZoom)
    {
        if (theCamera == null) // NB: This situation was arising during a scene switch
        {
            return;
        }

        HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", targetZoom).Ease(CameraTweenEaseType)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }

    public void ZoomOutThenIn(float time, float ratio)
    {
        if (theCamera == null) // NB: This situation was arising during a scene switch
        {
            return;
        }

        // Ratio of the way from minZoom to the max: 0.5 with 2 and 24 gives 13; on completion it
        // tweens back to minZoom over the same time.
        float targetZoom = minZoom + (GetMaxZoom() - minZoom) * ratio;
        Tweener zoomOutTween = HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", targetZoom).Ease(CameraTweenEaseType));
        zoomOutTween.ApplyCallback(CallbackType.OnUpdate, UpdateBound);
        zoomOutTween.ApplyCallback(CallbackType.OnComplete, () =>
        {
                targetZoom = minZoom;
                HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", targetZoom).Ease(CameraTweenEaseType)).ApplyCallback(CallbackType.OnUpdate, UpdateBound);
                return;
		});
    }

    public void PauseRender()
    {
        // A pause already in place, or no camera, leaves everything unchanged.
        if (pausedTexture || theCamera == null) return;

        BlurEffect blur = null;

        if (!PandaDevice.IsLowPerformance)
        {
            blur = theCamera.gameObject.AddComponent<BlurEffect>();
            blur.blurShader = Shader.Find("Hidden/BlurEffectConeTap");
            blur.iterations = 1;
            blur.blurSpread = 0.1f;
        }

        // The camera is disabled while it renders once into the texture, then re-enabled after the
        // target is cleared.
        theCamera.enabled = false;
        float downSample = 4;
        // Divides the pixel rect: 1920×1080 gives 480×270 at 4, or 240×135 at 8.
        if (PandaDevice.IsLowPerformance || PandaDevice.IsLowMemory) downSample = 8;
        if (!pausedRenderTexture)
        {
            Rect rect = theCamera.pixelRect;
            pausedRenderTexture = RenderTexturePool.Get((int)(rect.width / downSample), (int)(rect.height / downSample), "pausedBackground");
        }


        theCamera.targetTexture = pausedRenderTexture;
        theCamera.Render();

        theCamera.targetTexture = null;
        theCamera.enabled = true;

        // The blur only applies to the single snapshot render.
        if (blur) Destroy(blur);

        pausedTexture = new GameObject("PausedTexture");
        // Viewport centre for the GUITexture snapshot.
        pausedTexture.transform.position = new Vector3(0.5f, 0.5f);
        pausedTexture.layer = pausedTextureLayer;
        pausedTexture.AddComponent<GUITexture>().texture = pausedRenderTexture;

        // Only the snapshot layer is drawn until ResumeRender restores the mask from Awake.
        theCamera.cullingMask = 1 << pausedTextureLayer;
    }

    public void ResumeRender()
    {
        // When not paused, only any held texture is released.
        if (pausedTexture)
        {
            pausedTexture.GetComponent<GUITexture>().texture = null;
            Destroy(pausedTexture);
            pausedTexture = null;
            theCamera.cullingMask = initialCullingMask;
        }

        ReleaseRenderTexture();
    }

    private void ReleaseRenderTexture()
    {
        //IF it exists, destroy and get rid of render texture.
        if (pausedRenderTexture)
        {
            RenderTexturePool.Release(pausedRenderTexture);
            pausedRenderTexture = null;
        }
    }

    public void OnDestroy()
    {
        // Returns the pooled texture even if ResumeRender never ran.
        ReleaseRenderTexture();
    }

    public float GetCurrentZoom()
    {
        // Falls back to minZoom once the camera is gone.
        return theCamera != null ? theCamera.orthographicSize : minZoom;
    }

    public Vector2 GetCurrentPan()
    {
        Vector3 pan = GetCameraCenterInGround();
        // Ground point at screen centre as (x, z).
        return new Vector2(pan.x, pan.z);
    }

    public void ZoomToLevel(float newZoom, float time = 1f)
    {
        if (theCamera == null) // NB: This situation was arising during a scene switch
        {
            return;
        }

        // Tweens size only and re-runs UpdateBound on each update.
        HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", newZoom).Ease(CameraTweenEaseType))
            .ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }

    public void ZoomToLevel(float newZoom, Vector3 localPosition, float time)
    {
        if (theCamera == null) // NB: This situation was arising during a scene switch
        {
            return;
        }

        // Skips the position tween when already there or while a transform tween runs, so it does
        // not start alongside an active pan.
        if (localPosition != theCamera.transform.localPosition && !IsPanning())
        {
            HOTween.To(theCamera.transform, time, new TweenParms().Prop("localPosition", localPosition).Ease(CameraTweenEaseType))
                .ApplyCallback(CallbackType.OnUpdate, UpdateBound);
        }
        HOTween.To(theCamera, time, new TweenParms().Prop("orthographicSize", newZoom).Ease(CameraTweenEaseType))
            .ApplyCallback(CallbackType.OnUpdate, UpdateBound);
    }
}

/// <summary>
/// GetPanBarrierHandler takes in as a parameter the value of the default pan bound, and actually returns whatever that value
/// needs to be. 
/// </summary>
/// <returns></returns>
public delegate float GetPanBarrierHandler(float defaultPanBound);
/// <summary>
/// IsoCameraDraggable returns true or false, depending on whether the camera may currently be dragged.
/// </summary>
/// <returns></returns>
public delegate bool IsoCameraDraggable();
