/*
 * Keeps edge-anchored objects of the multiplayer panel pinned to the screen's left and right
 * edges, and forwards taps to WorldMapUI. DoAnchors runs on Start and again on any frame where the
 * panel's world y has changed, such as while it slides.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldMapMultiplayerPanel : MonoBehaviour
{
    public WorldMapUI worldMapUI;

    float lastY = 0f;

    public List<GameObject> leftAnchors;
    public List<GameObject> rightAnchors;

    void Awake()
    {
    }

    public void Start()
    {
        DoAnchors();
    }

    public void Update()
    {
        if (gameObject.transform.position.y != lastY)
        {
            DoAnchors();
        }

        lastY = gameObject.transform.position.y;
    }

    /// <summary>
    /// Converts the bottom-left and bottom-right screen corners to world space and copies only
    /// their x onto the anchors, keeping each anchor's y and z. Returns early when no camera
    /// renders this layer.
    /// </summary>
    private void DoAnchors()
    {
        Camera camera = NGUITools.FindCameraForLayer(gameObject.layer);
        if (camera == null)
            return;

        Rect rect = camera.pixelRect;
        float x = (rect.xMin + rect.xMax) * 0.5f;
        float y = (rect.yMin + rect.yMax) * 0.5f;
        Vector3 pos = new Vector3(x, y, 0f);

        pos.x = rect.xMin;
        pos.y = rect.yMin;
        pos = camera.ScreenToWorldPoint(pos);

        if (leftAnchors != null)
        {
            foreach (var anchor in leftAnchors)
            {
                var transPos = anchor.transform.position;
                transPos.x = pos.x;
                anchor.transform.position = transPos;
            }
        }

        pos.x = rect.xMax;
        pos.y = rect.yMin;
        pos = camera.ScreenToWorldPoint(pos);

        if (rightAnchors != null)
        {
            foreach (var anchor in rightAnchors)
            {
                var transPos = anchor.transform.position;
                transPos.x = pos.x;
                anchor.transform.position = transPos;
            }
        }
    }



    /// <summary>
    /// Acts only on release, toggling the panel through WorldMapUI.
    /// </summary>
    void OnPress(bool press)
    {

        if (!press && worldMapUI != null)
        {
            worldMapUI.OnMultiplayerClicked();
        }
    }

    /// <summary>
    /// Raises the panel whenever it is enabled while PvP is possible and the pvp button key is
    /// flagged.
    /// </summary>
    void OnEnable()
    {
        if (BattleHelper.CanDoPvpIncludingFake(GameManager.instance.profile, GameManager.instance.gameConfig)
              && GameManager.instance.Triggers.IsButtonKeyFlagged("pvp"))
        {
            worldMapUI.ForceMultiplayerUp();
        }
    }
}
