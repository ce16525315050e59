/*
 * Hub section showing the troop count and cap as labels and a bar, refreshed every frame from the
 * profile. Its button opens the troop camp panel and then runs the close callback set by the host.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TroopCampSection : MonoBehaviour
{
	public Action close;
	public UILabel header;
	public SimpleButtonSymbol button;

	public PlainProgressBarSymbol progress;

	public UILabel maxLabel, currentLabel;
	public UILabel descLabel;

	void Awake()
	{
		progress.progressBar.ShowNumberLabels = false;
		progress.progressBar.SetSecondaryValue(0, 1);
		header.text = Lang.GetString("THCampHeader");

		if (descLabel != null)
		{
			descLabel.text = Lang.GetString("THCampDesc");
		}
		button.SetText(Lang.GetString("THCampButtonText"));
		Populate();
	}

	void Update()
	{
		Populate();
	}

	public void ButtonClicked()
	{
		TroopCampPanel.AddToRootUI();
		PostClick();
	}

	public void Populate()
	{
		UserProfile profile = GameManager.instance.profile;
		// Labels and bar keep their previous values while there is no profile.
		if (profile != null)
		{
			currentLabel.text = Lang.GetString("THCampCurrent",
				new Dictionary<string,string>() {{"quantity", "" + profile.GetTroopCount()}});
			
			maxLabel.text = Lang.GetString("THCampMax",
				new Dictionary<string,string>() {{"quantity", "" + profile.GetTroopCap()}});

			progress.progressBar.SetValue(profile.GetTroopCount(), profile.GetTroopCap());
		}
	}

	public void PostClick()
	{
		if (close != null)
		{
			close();
		}
	}


}
