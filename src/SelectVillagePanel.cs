/*
 * Holds the village selector panes assigned in the editor; it has no behavior.
 */
using UnityEngine;

public class SelectVillagePanel : MonoBehaviour
{
	public VillageSelectorPaneSymbol[] panes;
}
