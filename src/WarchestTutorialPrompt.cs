/*
 * On start, shows FarFlag when the premium war chest feature is enabled and NoFarFlag otherwise;
 * without a GameManager, neither changes.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class WarchestTutorialPrompt : MonoBehaviour
{
    public GameObject NoFarFlag;
    public GameObject FarFlag;

	void Start()
	{
		if (GameManager.HasInstance())
		{
			bool isWarchestEnabled = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.WarchestPremium);

			if (NoFarFlag)
			{
				NoFarFlag.SetActive(isWarchestEnabled == false);
			}

			if (FarFlag)
			{
				FarFlag.SetActive(isWarchestEnabled);
			}
		}
	}
}
