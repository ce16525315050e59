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
		int num = rival.warPoints;
		if (num >= 0)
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
			num *= -1;
		}
		progressBarSymbol.progressBar.SetValue(num, cap);
		nameLabel.text = rival.clanName;
	}
}
