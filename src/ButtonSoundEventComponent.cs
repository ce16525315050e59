/*
 * Plays a button sound by posting an event named after the chosen enum value.
 */
using UnityEngine;

public class ButtonSoundEventComponent : MonoBehaviour {
	
	public ButtonSoundEvent OnClickEvent;
	
	void Start () {

	}

	public void OnClick(){
		// The enum name is lowercased, so a value named Back posts button_back.
		string s = this.OnClickEvent.ToString().ToLower();
		SoundEngine.PostEvent("button_" + s);
	}
}
