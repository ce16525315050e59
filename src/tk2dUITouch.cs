/*
 * This is a read-only touch snapshot built either from a Unity Touch or from explicit values. Its
 * setters are private, so the values are fixed after construction. The constant 9999 is a reserved
 * finger id, named for the mouse pointer.
 */
using UnityEngine;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
public struct tk2dUITouch
{
  public const int MOUSE_POINTER_FINGER_ID = 9999;
  
	public tk2dUITouch (TouchPhase _phase, int _fingerId, Vector2 _position, Vector2 _deltaPosition, float _deltaTime)
  {
    // Zero-initialising the whole struct first lets the auto-property setters run inside the
    // constructor, since C# requires every field of a struct to be assigned before its members are
    // used.
    this = new tk2dUITouch();
    phase = _phase;
    fingerId = _fingerId;
    position = _position;
    deltaPosition = _deltaPosition;
    deltaTime = _deltaTime;
	}
  
  public tk2dUITouch(UnityEngine.Touch touch) {
    this = new tk2dUITouch();
    phase = touch.phase;
    fingerId = touch.fingerId;
    position = touch.position;
    deltaPosition = touch.deltaPosition;
    deltaTime = touch.deltaTime;
  }
  
  public TouchPhase phase {get; private set;}
  public int fingerId { get; private set; }
  public Vector2 position { get; private set; }
  public Vector2 deltaPosition { get; private set; }
  public float deltaTime { get; private set; }
  
  public override string ToString ()
  {
    // Formats the snapshot as comma-separated values: phase, finger id, position, delta position
    // and delta time.
    return phase.ToString () + "," + fingerId + "," + position + "," + deltaPosition + "," + deltaTime;
  }
}
