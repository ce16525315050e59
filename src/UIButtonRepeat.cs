/*
 * Resends a message, OnClick by default, at growing speed while this object is pressed and
 * hovered. OnPress arms a timer, and Update fires the message once StartDelay has passed, then at
 * intervals taken from Delays. Every DelayStepsDelay seconds it steps to the next interval until
 * it reaches the last one. Release, hovering off the object or CancelRepeating stops it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIButtonRepeat : MonoBehaviour 
{
    /// <summary>
    /// Index into Delays of the interval currently used between repeats.
    /// </summary>
    private int delayIndex = 0;
    public float StartDelay = 0.5f;
    public List<float> Delays = new List<float>() {0.2f, 0.1f};
    public float DelayStepsDelay = 1.5f;
    public string Message = "OnClick";

    /// <summary>
    /// -1 means no further interval step is scheduled; nextPressTime uses -1 the same way to mean
    /// not repeating.
    /// </summary>
    private float nextDelayStepTime = -1f;
    private float nextPressTime = -1f;

    void OnPress(bool isPressed)
    {
        // An empty Delays list arms nothing, so a press never repeats.
        if (isPressed && Delays.Count > 0)
        {
            delayIndex = 0;
            nextPressTime = Time.time + StartDelay;
            if (Delays.Count > 1)
            {
                nextDelayStepTime = Time.time + DelayStepsDelay;
            }
        }
        else
        {
            nextPressTime = -1f;
        }
    }

    void Update()
    {
        if (nextPressTime >= 0f)
        {
            // Moving the pointer off the object ends repeating even while it is still held.
            if (UICamera.hoveredObject != gameObject)
            {
                nextPressTime = -1f;
            }
            else if (Time.time >= nextPressTime)
            {
                // Defaults traced: first send at 0.5 s, then every 0.2 s; the first send at or
                // after 1.5 s still schedules 0.2 s and then steps to index 1, so later sends come
                // every 0.1 s.
                nextPressTime = Time.time + Delays[delayIndex];
                SendMessage(Message, SendMessageOptions.DontRequireReceiver);

                if (nextDelayStepTime >= 0f && Time.time >= nextDelayStepTime)
                {
                    ++delayIndex;
                    // Stepping stops at the last index, so delayIndex never passes Count - 1.
                    if (delayIndex < Delays.Count - 1)
                    {
                        nextDelayStepTime = Time.time + DelayStepsDelay;
                    }
                    else
                    {
                        nextDelayStepTime = -1f;
                    }
                }
            }
        }
    }

    public void CancelRepeating()
    {
        nextPressTime = -1f;
    }
}
