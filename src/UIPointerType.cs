/*
 * Pointer arrow direction: down, up, left, or undefined.
 */
using UnityEngine;

public enum UIPointerType
{
	Down,
	Up,
	Left,
	Undefined
}
