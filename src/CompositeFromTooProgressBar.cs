/*
 * Shows four consecutive levels as a row of from/to bars, each marked achieved or unachieved
 * against the current level. Set numbers the bars from startingValue upward, gives only the fourth
 * a closing value, and then sets the caption text and color. SetupProgressBar picks each bar's
 * fill and icons.
 */
using System;
using UnityEngine;

public class CompositeFromTooProgressBar : MonoBehaviour 
{
	public FromTooProgressBarSymbol ProgressBar1;
	public FromTooProgressBarSymbol ProgressBar2;
	public FromTooProgressBarSymbol ProgressBar3;
	public FromTooProgressBarSymbol ProgressBar4;

	public UILabel			 	 ProgressLabel;

	public String AchievedIcon;
	public String UnachievedIcon;

	public Color AchievedColor;
	public Color UnachievedColor;

	public void SetupProgressBar(FromTooProgressBarSymbol progressBar, int value, int? endingValue, int currentValue, float currentProgress)
	{
		// Level 0 shows an empty from label.
		progressBar.FromLabelText = value == 0 ? String.Empty : value.ToString();

		// Levels already passed are full and achieved, the current level fills to currentProgress,
		// and later levels are empty and unachieved.
		if (currentValue > value)
		{
			progressBar.SetValueInstantly(1);
			this.SetProgressBarFromAchieved(progressBar);
		}
		else if (currentValue == value)
		{
			progressBar.SetValueInstantly(currentProgress);
			// The current level is marked achieved only when the bar has a from icon.
			if (progressBar.FromIcon != null)
			{
				this.SetProgressBarFromAchieved(progressBar);
			}
		}
		else
		{
			progressBar.SetValueInstantly(0);
			this.SetProgressBarFromUnachieved(progressBar);
		}

		if (endingValue.HasValue)
		{
			progressBar.TooLabelText = endingValue.HasValue ? endingValue.ToString() : String.Empty;
			progressBar.ShowToo = true;

			// The end marker counts as achieved once currentValue reaches endingValue.
			if (endingValue.HasValue && !(currentValue < endingValue.Value))
			{
				this.SetProgressBarTooAchieved(progressBar);
			}
			else
			{
				this.SetProgressBarTooUnachieved(progressBar);
			}
		}
	}
	
	private void SetProgressBarFromAchieved(FromTooProgressBarSymbol progressBar)
	{
		progressBar.FromIconName = AchievedIcon;
		progressBar.FromLabelColor = AchievedColor;
		progressBar.FromLabelEffect = UILabel.Effect.None;
	}
	
	private void SetProgressBarTooAchieved(FromTooProgressBarSymbol progressBar)
	{
		progressBar.TooIconName = AchievedIcon;
		progressBar.TooLabelColor = AchievedColor;
		progressBar.TooLabelEffect = UILabel.Effect.None;
	}
	
	private void SetProgressBarFromUnachieved(FromTooProgressBarSymbol progressBar)
	{
		progressBar.FromIconName = UnachievedIcon;
		progressBar.FromLabelColor = UnachievedColor;
		progressBar.FromLabelEffect = UILabel.Effect.None;
	}
	
	private void SetProgressBarTooUnachieved(FromTooProgressBarSymbol progressBar)
	{
		progressBar.TooIconName = UnachievedIcon;
		progressBar.TooLabelColor = UnachievedColor;
		progressBar.TooLabelEffect = UILabel.Effect.None;
	}

	public void Set(int startingValue, int currentValue, float currentProgress, string text, Color color)
	{
		int i = startingValue;
		// Example: startingValue 5 gives bars 5, 6, 7 and 8 with end 9. With currentValue 7 and
		// progress 0.4, bars 5 and 6 are full, bar 7 is at 0.4, bar 8 is empty and 9 is
		// unachieved.
		this.SetupProgressBar(this.ProgressBar1, i++, null, currentValue, currentProgress);
		this.SetupProgressBar(this.ProgressBar2, i++, null, currentValue, currentProgress);
		this.SetupProgressBar(this.ProgressBar3, i++, null, currentValue, currentProgress);
		this.SetupProgressBar(this.ProgressBar4, i, i + 1, currentValue, currentProgress);	

		this.ProgressLabel.color = color;
		this.ProgressLabel.text = text;
	}
}
