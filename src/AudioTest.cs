/*
 * Provides an on-screen panel for posting Fabric audio events and switches by typed name. Start
 * restores the last names from PlayerPrefs and caches the EventManager, and OnGUI draws two
 * text-and-button rows that save each name before posting.
 */
using Fabric;
using System.Collections.Generic;
using UnityEngine;

public class AudioTest : MonoBehaviour {
	private const string LAST_EVENT_NAME_KEY = "audioTest_eventName";
	private const string LAST_SWITCH_NAME_KEY = "audioTest_switchName";
	private EventManager fabricEvents;
	private string eventName = string.Empty;
	private string switchName = string.Empty;
	public List<string> eventsList;

	private void Start() {
		eventName = PlayerPrefs.GetString(LAST_EVENT_NAME_KEY, "Location");
		switchName = PlayerPrefs.GetString(LAST_SWITCH_NAME_KEY, "PreBattle");
		fabricEvents = EventManager.Instance;
		eventsList = fabricEvents._eventList;
	}

	void OnGUI() {
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		// Input is capped at 120 characters.
		eventName = GUILayout.TextField(eventName, 120);
		if (GUILayout.Button("PostEvent")) {
			PlayerPrefs.SetString(LAST_EVENT_NAME_KEY, eventName);
			fabricEvents.PostEvent(eventName);
		}

		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		switchName = GUILayout.TextField(switchName, 120);
		if (GUILayout.Button("SetSwitch")) {
			PlayerPrefs.SetString(LAST_SWITCH_NAME_KEY, switchName);
			// The switch is applied to the event named in the first field, so both fields must be
			// filled.
			fabricEvents.PostEvent(eventName, EventAction.SetSwitch, switchName);
		}

		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}
}
