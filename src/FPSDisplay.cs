/*
 * Draws the fps value kept by FpsRecorder as a two-decimal label, moved halfway down the screen on
 * every GUI pass.
 */
using UnityEngine;

public class FPSDisplay : FpsRecorder
{
    public Rect labelRect = new Rect(0, 150, 60, 20);

    protected override float GetUpdateInterval()
    {
        return 0.5f;
    }

    protected override void ReportFps()
    {

    }

    public void OnGUI()
    {
        labelRect.y = Screen.height * 0.5f;
        GUI.Label(labelRect, "" + fps.ToString("f2"));
    }
}
