/*
 * Homeland screen with two tabs. Create records the starting tab, and Start opens it. When canvas
 * sizing is disabled, the skins tab is forced and the tab bar is hidden.
 */
using UnityEngine;

public class HomelandPanel : GameUiPanel
{
	// Tab indexes: the homeland skins first, then the expansions (map sizes).
	public enum Tab { Homeland, Expansion }

	[SerializeField] private TabPanel tabs;
	/// <summary>
	/// Set by Create after the panel is added and read in Start; it defaults to 0, the skins tab.
	/// </summary>
	private int initialTab;

	private void Start()
	{
		if (tabs)
		{
			if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CanvasSizing))
			{
				tabs.GoToTabIndex(initialTab);
			}
			else
			{
				tabs.GoToTabIndex(0); //skins tab
				tabs.gameObject.SetActive(false);
			}
		}		
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.Homeland);
		Analytics.TrackEvent("HomelandPanelOpen");
	}

	public void Close()
	{
		if(this != null)
		{
			Destroy(this.gameObject);
		}
	}

	public static HomelandPanel Create(int tab = 0)
	{
		var panel = RootUI.AddPanelToTopOfRoot("UI/HomelandPanel", new PanelOptions(false)).GetComponent<HomelandPanel>();
		panel.initialTab = tab;

		return panel;
	}
}
