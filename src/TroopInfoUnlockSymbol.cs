/*
 * Shows a name, and a level number as text, on an unlock entry.
 */
using UnityEngine;

public class TroopInfoUnlockSymbol : SymbolDefinition
{
	public UILabel NameLabel;

	public SimpleLabelSymbol LevelSymbol;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void SetLevelAndName(int level, string str)
	{
		NameLabel.text = str;
		LevelSymbol.SetText(level.ToString());
	}
}
