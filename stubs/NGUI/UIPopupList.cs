// Stand-in for NGUI 2.x (UIPopupList): a list of choices with one selected; a new selection is told to
// onSelectionChange.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public delegate void OnSelectionChange(string item);

	public List<string> items = new List<string>();
	public OnSelectionChange onSelectionChange;

	[SerializeField] string mSelectedItem;

	public string selection
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			if (onSelectionChange != null) onSelectionChange(mSelectedItem);
		}
	}
}
