/*
 * Extends SymbolDefinition with a public progress bar view reference; Awake and Start do nothing.
 */
using UnityEngine;

public class PlainProgressBarSymbol : SymbolDefinition
{
	public ProgressBarViewComp progressBar;

	public PlainProgressBarSymbol ()
	{
	}

	private void Awake ()
	{
	}

	private void Start ()
	{
	}
}
