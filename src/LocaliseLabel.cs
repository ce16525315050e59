/*
 * In Awake, sets the sibling UILabel's text to Lang.GetString(Key), upper-cased with
 * Lang.formatProvider when ADAMise is set, then destroys this component; an empty Key changes
 * nothing.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(UILabel))]
[ExecuteInEditMode()]
public class LocaliseLabel : MonoBehaviour {
	
	public string Key;
	public bool ADAMise;

	// Use this for initialization
	void Awake () {
		ApplyText();
		Destroy(this);
	}
	
	private void ApplyText() {
		if (!string.IsNullOrEmpty(Key))
		{
			UILabel widget = this.GetComponent<UILabel>();
			if (widget)
			{
                widget.text = ADAMise ? Lang.GetString(Key).ToUpper(Lang.formatProvider) : Lang.GetString(Key);

			}
		}
	}
}
