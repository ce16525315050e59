using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Placeholder tab with no behaviour yet.
/// </summary>
public class ClanWarWaitingRivalsTabDetail : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

}
