/*
 * Shows a camp-full indicator by enabling every child widget only while WorldView reports the
 * troop camp full, polling each frame and touching widgets only when that state flips.
 */
using UnityEngine;

public class TroopCampStateUI : MonoBehaviour 
{
	private bool wasFull = true;
	
	void Start () 
	{
		IconWithTextUI iconWithTextUI = GetComponent<IconWithTextUI>();
		iconWithTextUI.SetText(Lang.GetString("troopCampFull"));
	}

	public void Update () 
	{
		bool isFull = false;
		if (WorldView.current != null)
		{
			isFull = WorldView.current.IsTroopCampFull();
		}
		SetFull(isFull);
	}

	void SetFull(bool isFull)
	{
		if (wasFull != isFull)
		{
			wasFull = isFull;
			UIWidget[] widgets = GetComponentsInChildren<UIWidget>(true);
			foreach (UIWidget widget in widgets)			
			{
				widget.enabled = isFull;
			}
		}
	}
}
