/*
 * Shows the resource cost of a spend-resource node in a label as a localized amount.
 */
using UnityEngine;

public class ResourceNodeInfoView : MonoBehaviour {

	public UILabel label;
	
	// Use this for initialization
	void Start () {
	}

	void Update ()
	{
	}

	public void SetNode(SpendResourceNode node) {

		Cost energyCost = NodeTemplateHelper.GetCost(node.nodeTemplate);

		label.text = ResourceTypesUtil.GetLocalizedResourceAmount(energyCost.resource, energyCost.amount);

	}

}
