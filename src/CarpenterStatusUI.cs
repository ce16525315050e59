/*
 * Refreshes a label with the carpenter slot status at most every half second. It picks a localized
 * string key from the busy and total slot counts and fills the busy, total and available
 * placeholders.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarpenterStatusUI : MonoBehaviour
{
	private UserProfile userProfile;

	public UILabel Label;
	private const float UPDATE_FREQ = 0.5f;
	private float updateDelay = 0.0f;

	void Start()
	{
		this.userProfile = GameManager.instance.profile;
	}

	void Update()
	{
		// Throttle: skips frames until the half-second delay has run out, then resets it before
		// doing any work.
		if(this.updateDelay > 0.0f) {
			this.updateDelay -= Time.deltaTime;
			return;
		}

		this.updateDelay = CarpenterStatusUI.UPDATE_FREQ;

		if(this.Label == null) {
			return;
		}

		if(this.userProfile != null) {
			int totalSlots = this.userProfile.GetNumCarpenterSlots();
			int usedSlots = this.userProfile.GetNumCarpenterSlotsUsed();
			int left = totalSlots - usedSlots;

			string s = "CarpenterLabel";
			// For example, 2 total with 2 used gives left 0 and "CarpenterLabelAllBusy", and 1
			// total with 0 used gives "CarpenterLabelOneOnlyIdle". Partial use, such as 3 total
			// with 1 used, keeps "CarpenterLabel".
			if(left == 0) {
				s = totalSlots > 1 ? "CarpenterLabelAllBusy" : "CarpenterLabelOneOnlyBusy";
			} else if(usedSlots == 0) {
				s = totalSlots > 1 ? "CarpenterLabelAllIdle" : "CarpenterLabelOneOnlyIdle";
			}

			this.Label.text = Lang.GetString(s, new Dictionary<string, string>{
				{"busy", usedSlots.ToString()},
				{"total", totalSlots.ToString()},
				{"available", left.ToString()}
			});
		}
	}
}
