/*
 * Spawns the BasicDialog prefab on the root UI, moves it forward to z -350, fills in its message
 * and close handler, and returns the dialog.
 */
using UnityEngine;
using Holoville.HOTween;

public class AndroidPreGameBasicDialog : GameUiPanel
{
	public static BasicDialog Show(string message, BasicDialogClosedHandle onClose = null)
	{
		
		GameObject go = RootUI.AddGameObjectToRoot("UI/BasicDialog");
			BasicDialog dialog = go.GetComponent<BasicDialog>();
		
		Vector3 pos = go.transform.localPosition;
		pos.z = -350;
		go.transform.localPosition = pos;
		
		dialog.messageLabel.text = message;
		dialog.OnClose = onClose;

		return dialog;
	}
	
}
