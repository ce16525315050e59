// Stand-in for the Fyber (SponsorPay) Unity plugin (SponsorPayPluginMonoBehaviour): the scene object that holds the
// one plugin instance.
using SponsorPay;
using UnityEngine;

public class SponsorPayPluginMonoBehaviour : MonoBehaviour
{
	private static SponsorPayPlugin pluginInstance;

	public static SponsorPayPlugin PluginInstance
	{
		get
		{
			if (pluginInstance == null)
			{
				pluginInstance = new SponsorPayPlugin();
			}
			return pluginInstance;
		}
	}
}
