using UnityEngine;

/// <summary>
/// Portal status text to display in the HUD
/// </summary>
public class PortalStatusUI : MonoBehaviour
{
    private const float UPDATE_FREQ = 0.5f;
	
    private UserProfile userProfile;
    private float		updateDelay;
	
	public UILabel		Label;

	// Use this for initialization
	void Start ()
    {
        userProfile = GameManager.instance.profile;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Refreshes at most every UPDATE_FREQ seconds. The first frame refreshes at once because
        // updateDelay starts at zero.
        if (updateDelay > 0f)
        {
            updateDelay -= Time.deltaTime;
            return;
        }
        updateDelay = UPDATE_FREQ;

		if (Label == null)
		{
			return;
		}
		
        Label.text = userProfile.GetAlliancePortalHudText();
	}
}
