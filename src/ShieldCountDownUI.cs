using System;
using UnityEngine;

public class ShieldCountDownUI : MonoBehaviour
{
	UserProfile userProfile;
	IconWithTextUI overlay;

	public void Start()
	{
		this.userProfile = GameManager.instance.profile;
		// The icon-and-text component must sit on this same GameObject.
		this.overlay = GetComponent<IconWithTextUI>();
		this.overlay.SetImagePath("Panda Atlas V00.Icon_Shield");
	}

	void Update()
	{	
		TimeSpan remaining = this.userProfile.GetShieldRemaining();
		// Once no shield time remains, the overlay's GameObject, which is also this object, is
		// deactivated, so Update stops running until something reactivates it.
		if(remaining > TimeSpan.Zero)
			this.overlay.SetText(DateUtils.CreateFriendlyTimeSpanString(remaining,false));
		else
			this.overlay.gameObject.SetActive(false);
	}
}
