/*
 * Switches between a set of panels by index, name or button click, showing the panel at the chosen
 * index and hiding the others. Start reads the normal and pressed sprite names once, from the
 * first selected button. OnTabClicked then restyles every button with one of those two names, and
 * GoToTabIndex runs that setup first when it is called early.
 */
using System;
using UnityEngine;

public class TabPanel : MonoBehaviour
{
	public SimpleButtonSymbol[] tabButtons;

	public GameObject[] tabPanels;

	public int selectedTabIndex;

	private string tabSpritePressed;

	private string tabSpriteNormal;

	private bool started;

	/// <summary>
	/// The started flag makes this run once, even when GoToTabIndex calls it before the engine
	/// does. The sprites must be read before OnTabClicked, because that call overwrites
	/// normalSprite on the selected button.
	/// </summary>
	public void Start()
	{
		if (!started)
		{
			started = true;
			UIImageButtonWithDisable component = tabButtons[selectedTabIndex].Button.GetComponent<UIImageButtonWithDisable>();
			tabSpriteNormal = component.normalSprite;
			tabSpritePressed = component.pressedSprite;
			OnTabClicked(tabButtons[selectedTabIndex].Button.gameObject);
		}
	}

	public void GoToTabIndex(int index)
	{
		selectedTabIndex = index;
		if (!started)
		{
			Start();
		}
		OnTabClicked(tabButtons[index].Button.gameObject);
	}

	public void GoToTabByName(string tabButtonName)
	{
		int index = Array.FindIndex(tabButtons, (SimpleButtonSymbol tabButton) => tabButton.name == tabButtonName);
		if (index >= 0)
		{
			selectedTabIndex = index;
			// Before Start has run, only the index is stored, and Start then opens that tab.
			if (started)
			{
				OnTabClicked(tabButtons[index].Button.gameObject);
			}
		}
		else
		{
			Debug.LogWarning("Failed to find tab by name: " + tabButtonName, base.gameObject);
		}
	}

	public void OnTabClicked(GameObject tabButtonObject)
	{
		bool found = false;
		for (int i = 0; i < tabPanels.Length; i++)
		{
			// A match against either the inner button or the symbol's own object selects the tab.
			// When nothing matches, every panel is hidden, every button gets the normal sprite and
			// the warning below is logged.
			bool selected = tabButtonObject == tabButtons[i].Button.gameObject || tabButtonObject == tabButtons[i].gameObject;
			if (selected)
			{
				selectedTabIndex = i;
				found = true;
			}
			tabPanels[i].SetActive(selected);
			UIImageButtonWithDisable component = tabButtons[i].Button.GetComponent<UIImageButtonWithDisable>();
			component.normalSprite = (component.hoverSprite = (component.target.spriteName = (selected ? tabSpritePressed : tabSpriteNormal)));
			Logger.DebugCh("UI", "Set button " + component.name + " normalSprite to " + component.normalSprite);
		}
		if (!found)
		{
			Logger.WarnCh("UI", "Failed to find tabButtonObject " + ((tabButtonObject != null) ? tabButtonObject.name : "NULL") + " in tab panel " + base.name + ". Candidates are " + string.Join(", ", Array.ConvertAll(tabButtons, (SimpleButtonSymbol tabButton) => tabButton.name)));
		}
	}
}
