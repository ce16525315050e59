/*
 * Shows a rival clan's name and war points as one progress bar, picked by the sign of the points;
 * Awake and Start do nothing.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class WarRivalSymbol : SymbolDefinition
{
	public ProgressBarSymbol positiveBar;

	public ProgressBarSymbol negativeBar;

	public UILabel nameLabel;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Only one bar is shown; negative points are flipped positive and drawn on the negative bar
	/// against negCap.
	/// </summary>
	public void SetRival(ClanWarRivalTO rival, int plusCap, int negCap)
	{
		negativeBar.progressBar.isNegative = true;
		negativeBar.progressBar.ShowCap = false;
		positiveBar.progressBar.ShowCap = false;
		ProgressBarSymbol progressBarSymbol = null;
		int cap = plusCap;
		int points = rival.warPoints;
		// Zero counts as positive, so 0 points draws an empty positive bar against plusCap, while
		// -40 with negCap 100 draws 40 of 100 on the negative bar.
		if (points >= 0)
		{
			negativeBar.gameObject.SetActive(false);
			positiveBar.gameObject.SetActive(true);
			progressBarSymbol = positiveBar;
		}
		else
		{
			negativeBar.gameObject.SetActive(true);
			positiveBar.gameObject.SetActive(false);
			progressBarSymbol = negativeBar;
			cap = negCap;
			points *= -1;
		}
		progressBarSymbol.progressBar.SetValue(points, cap);
		nameLabel.text = rival.clanName;
	}
}
