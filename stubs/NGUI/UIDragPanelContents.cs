// Stand-in for NGUI 2.x (UIDragPanelContents): marks an object whose drags scroll a draggable panel.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
}
