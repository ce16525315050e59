/*
 * Map visualisation overlay: default, levels, or none.
 */
using UnityEngine;

public enum VisualisationLayer
{
	Default,
	Levels,
	None
}
