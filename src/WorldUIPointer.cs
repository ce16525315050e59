/*
 * Shows a hand pointer in the UI over a map tile or over the view of a tile entity, and can remove
 * it after a number of seconds. The pointer is created on first use. Each Update moves it to the
 * viewport position of the current target as seen by the world camera.
 */
using UnityEngine;

public class WorldUIPointer : MonoBehaviour {

    private Vector3 pointingTile;
    private GameObject pointingView;

    private UIPointer uiPointer = null;

    private bool shouldCountdown = false;
    private float countdown = 0;
    public void PointToTile(float x, float y)
    {
        InitPointer();
        pointingView = null;
        // The tile's y coordinate becomes world z, at height 0.
        pointingTile = new Vector3(x, 0, y);
        Update();
    }

    /// <summary>
    /// Does nothing when there is no active world or no matching entity. Otherwise it points at the
    /// entity, timed when seconds is positive, and softly pans the camera to it.
    /// </summary>
    public void PointToItemType(string type, int minLevel = 0, int seconds = 0) {
        var world = GameManager.instance.activeWorld;
        if(world == null) {
            return;}

        var ent = world.tilemap.FindEntityOfTypeOrName(type, minLevel);
        if(ent != null)
        {
            if(seconds > 0)
                PointToEntityForTime(ent, seconds);
            else PointToEntity(ent);

            var pos = ent.GetRenderPosition();
            Debug.Log("SoftPanToPosition " + pos);
            if(WorldView.current)
                WorldView.current.isoCamera.SoftPanToPosition(pos.x, pos.z, true);
        }
    }

    public void Remove()
    {
        if(uiPointer)
        {
            uiPointer.Remove();
            uiPointer = null;
        }
    }

    private void InitPointer()
    {
        if(uiPointer == null)
            uiPointer = UIPointer.CreateAddToUI("UI/UIPointerHand", new Vector3(0, 0, 80));
    }

    public void OnEnable()
    {
        if(uiPointer)
            uiPointer.gameObject.SetActive(true);
    }

    public void OnDisable()
    {
        if(uiPointer)
            uiPointer.gameObject.SetActive(false);
    }

    public void Update()
    {
        if(uiPointer)
        {
            if(pointingView)
            {
                var viewport = WorldView.current.Camera.WorldToViewportPoint(pointingView.transform.position);
                uiPointer.PointViewPort(viewport.x, viewport.y);
            }
            else
            {
                var viewport = WorldView.current.Camera.WorldToViewportPoint(pointingTile);
                uiPointer.PointViewPort(viewport.x, viewport.y);
            }

            // The countdown only runs while a pointer exists. Reaching zero removes the pointer,
            // after which Update does nothing until another call creates a new one.
            if(shouldCountdown) {
                countdown -= Time.deltaTime;
                if(countdown <= 0) {
                    shouldCountdown = false;
                    Remove();
                }
            }
        }
    }

    public void PointToEntity(TileEntity entity)
    {

        // Any running countdown is cleared here, which is why PointToEntityForTime sets it
        // afterwards. If no view matches, the previous target and pointer are left unchanged.
        shouldCountdown = false;
        countdown = 0;

        var view = WorldView.current.FindTileEntityView(candidate => candidate.TileEntity == entity);
        if(view)
        {
            pointingView = view.gameObject;
            pointingTile = pointingView.transform.position;
            InitPointer();
            Update();

        }
    }

    public void PointToEntityForTime(TileEntity tileEntity, int seconds) {
        PointToEntity(tileEntity);
        shouldCountdown = true;
        countdown = seconds;
    }
}
