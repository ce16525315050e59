/*
 * Once started, sets the sibling UIInput's defaultText to Lang.GetString(Key), upper-cased with
 * Lang.formatProvider when ADAMise is set, then destroys this component; an empty Key changes
 * nothing.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(UIInput))]
[ExecuteInEditMode()]
public class LocaliseInput : MonoBehaviour {

	public string Key;
	public bool ADAMise;

	// Use this for initialization
	void Start () {
		ApplyText();
		Destroy(this);
	}
	
	private void ApplyText() {
		if (!string.IsNullOrEmpty(Key))
		{
			UIInput widget = this.GetComponent<UIInput>();
			if (widget)
			{
                widget.defaultText = ADAMise ? Lang.GetString(Key).ToUpper(Lang.formatProvider) : Lang.GetString(Key);

			}
		}
	}
}
