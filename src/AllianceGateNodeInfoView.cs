using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Node view whose SetNode leaves the view unchanged.
/// </summary>
public class AllianceGateNodeInfoView : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}

	public void SetNode (AllianceGateNode node)
	{

	}
}
