using System;
using System.Collections.Generic;
using UnityEngine;

public class SharedTroopTrainPopup : MonoBehaviour
{
	public UILabel CountLabel;

	public CurrencyLabelSymbol CostSymbol;

	/// <summary>
	/// Only the template's purchase cost is shown; the profile is not read.
	/// </summary>
	public void SetupForTroop(UserProfile profile, TroopTemplate template)
	{
		if (CostSymbol)
		{
			CostSymbol.SetCost(template.purchaseCost);
		}
	}

	/// <summary>
	/// Fills the TroopQuantity text with the count passed in.
	/// </summary>
	public void UpdateCount(int count)
	{
		Dictionary<string, string> templateParams = new Dictionary<string, string>
		{
			{
				"count",
				string.Empty + count
			}
		};
		CountLabel.text = Lang.GetString("TroopQuantity", templateParams, null, true);
	}

	/// <summary>
	/// Instantiates the popup prefab under the given parent and returns its component.
	/// </summary>
	public static SharedTroopTrainPopup Create(GameObject parent)
	{
		GameObject gameObject = NGUITools.AddChild(parent, (UnityEngine.Object)Resources.Load("UI/SharedTroopTrainPopUp") as GameObject);
		return gameObject.GetComponent<SharedTroopTrainPopup>();
	}
}
