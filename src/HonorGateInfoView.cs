/*
 * Shows an honor gate node's required honor, as plain digits, in a label.
 */
using UnityEngine;

public class HonorGateInfoView : MonoBehaviour {

	public UILabel label;
	
	// Use this for initialization
	void Start () {
	}

	public void SetNode(HonorGateNode node) {

		label.text = node.nodeTemplate.honorRequiredToPass.ToString();

	}

}
