/*
 * UI depth pads; explicit gaps give Bottom2 3, Middle3 8, Top2 11 and Text 15.
 */
using UnityEngine;

public enum UILayeringPad
{
	Bottom = 2,
	Bottom2,
	Middle = 5,
	Middle2 = 7,
	Middle3,
	Top = 10,
	Top2,
	Text = 15
}
