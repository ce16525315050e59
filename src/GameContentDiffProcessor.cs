/*
 * Applies time-limited content diffs to the loaded config by setting properties through
 * reflection. Run works out which diffs are active at the stored time and at the new time. If the
 * two sets differ, it first replays the stored reverting diffs to undo the last changes, then
 * applies the new set. Each applied diff records a reverting copy holding the old value in
 * PreviousDiffs, and contentDiffTime records the time the current state reflects. Diff groups name
 * GameConfigTo properties, and troop, building and projectile wrappers are unwrapped to their
 * entityTo when a key is not on the wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using com.torvinex.panda.proto;

public class GameContentDiffProcessor
{
	/// <summary>
	/// Maps singular diff group names to GameConfigTo property names; unmapped names are used as
	/// given.
	/// </summary>
	private static readonly Dictionary<string, string> GroupMapping = new Dictionary<string, string>() {
		{"troop", "troops"},
		{"building", "buildings"},
		{"globalsettings", "globalSettings"},
		{"projectile", "projectiles"}
	};

	public GameContentDiffProcessor ()
	{
	}
	
	/// <summary>
	/// Runs the content diff processor for specified time.
	/// It finds what diffs should be applied for given time and updates GameConfig with them.
	/// </summary>
	/// <returns>The diffs applied or null if no changes were made</returns>
	public static List<ContentDiff> Run(GameConfig config, long time) {
		
		// A missing config or config data means nothing is applied and null is returned.
		GameConfigTo gameConfigTo = config != null ? config.gameConfigTo : null;
		if (gameConfigTo == null) {
			return null;
		}
		
		// A stored time of zero or less gives an empty old set, so the first run with active diffs
		// always applies them.
		List<ContentDiff> oldDiffs = FindEligibleDiffsForTime(config, config.contentDiffTime);
		List<ContentDiff> newDiffs = FindEligibleDiffsForTime(config, time);
		
		// check diffs
		bool same = (oldDiffs.Count == newDiffs.Count);
		// Compares by reference and position, so the same diffs in a new order count as a change.
		if (same) {
			for (int i = oldDiffs.Count-1; i >= 0; i--) {
				if (oldDiffs[i] != newDiffs[i]) {
					same = false;
					break;
				}
			}
		}
		
		if (!same) {
			
			// Undoes the previous set before applying the new one, so the new values are set on
			// the unmodified config.
			RestorePrevousDiffs(config);
			
			Log("Apply new diffs " + newDiffs.Count + ".");
			
			SetDiffs(config, newDiffs, time);
			// Can return an empty list when the last diffs expired, which still means the config
			// changed.
			return newDiffs;
			
		} else {
			// Nothing changed, so only the recorded time moves forward.
			config.contentDiffTime = time;
			Log("Content diffs are the same since last diff run.");
		}
		
		return null;
	}

	public static bool DiffsRequireRestart(List<ContentDiff> diffs)
	{
		// True when any diff lacks the "silent" tag; an empty list gives false.
		return diffs.Exists(d => Array.IndexOf(StringUtils.SplitByComma(d.tags), "silent") < 0);
	}

	public static string GetValue(GameConfig config, ContentDiff diff)
	{
		object obj = FindObject(config.gameConfigTo, diff.group, diff.refId);
		return obj != null ? GetValueFromKey(obj, diff.key) : null;
	}
	
	static string GetValueFromKey(object obj, string key) {
		
		Type type = obj.GetType();
		PropertyInfo property = type.GetProperty(key);

		// check if by chance it's a base template field
		if (property == null) {
			// Falls back to the wrapped entity template when the wrapper has no property with that
			// key.
			obj = GetBaseEntityTemplate(obj);
			property = obj.GetType().GetProperty(key);
		}
		
		if (property != null) {
			return property.GetValue(obj, null).ToString();
		}
		
		return null;
	}
	
	static List<ContentDiff> FindEligibleDiffsForTime(GameConfig config, long time) {
		
		List<ContentDiff> diffs = new List<ContentDiff>();
		// Example: a diff with start 100 and end 200 is active at 100 and 150 but not at 200.
		if (time <= 0) {
			return diffs;
		}
		
		foreach (ContentDiff diff in config.contentDiffs) {
			if (diff.startTime <= time && time < diff.endTime) {
				diffs.Add(diff);
			}
		}
		
		return diffs;
	}
	
	static void RestorePrevousDiffs(GameConfig config) {
		int diffCount = config.PreviousDiffs.Count;
		if (diffCount > 0) {
			Log("Restoring " + diffCount + " diffs.");
			ApplyDiffs(config.gameConfigTo, config.PreviousDiffs);
			config.PreviousDiffs.Clear();
		}		
		// Reset even when nothing was restored, since the config now reflects no diffs.
		config.contentDiffTime = 0L;
	}
	
	static void SetDiffs(GameConfig config, List<ContentDiff> diffs, long time) {
		List<ContentDiff> resultDiffs = ApplyDiffs(config.gameConfigTo, diffs);
		// The reverting diffs, not the applied ones, are stored so the next restore can undo them.
		config.PreviousDiffs = resultDiffs;
		config.contentDiffTime = time;
	}
	
	static List<ContentDiff> ApplyDiffs(GameConfigTo gameConfigTo, List<ContentDiff> diffs) {
		
		List<ContentDiff> result = new List<ContentDiff>();
		
		string prevValue = null;
		object obj;
		
		foreach (ContentDiff diff in diffs) {
			obj = FindObject(gameConfigTo, diff.group, diff.refId);
			if (obj != null) {
				prevValue = SetValueFromKey(obj, diff);
				// prepare the reverting diff on the same time:
				ContentDiff revertingDiff = new ContentDiff();
				// The copy keeps the target and times but carries the old value, so applying it
				// later restores that value. Tags are not copied.
				CopyTo(diff, revertingDiff);
				revertingDiff.value = prevValue;
				result.Add(revertingDiff);
			}
		}
		
		return result;
	}
	
	static object FindObject(GameConfigTo gameConfigTo, string group, string refId) {
		
		// find group
		PropertyInfo property = gameConfigTo.GetType().GetProperty(GetGroupMapped(group));
		if (property != null) {
			object obj = property.GetValue(gameConfigTo, null);
			// List groups are searched by refId; a non-list group such as globalSettings is the
			// target object itself.
			if (obj is IList) {
				object value = FindObjectInList(obj as IList, refId);
				if (value == null) {
					Warn("Did not find refId " + refId + " in list " + group);
				}
				obj = value;
			}
			return obj;
		} else {
			Warn("Can't find group " + group);
		}
		return null;
	}
	
	static object FindObjectInList(IList list, string refId) {
		
		if (list.Count == 0) {
			return null;
		}
		
		// The id property is taken from the first element's base template type and used for every
		// element.
		Type type = GetBaseEntityTemplate(list[0]).GetType();
		PropertyInfo idProperty = type.GetProperty("id");
		if (idProperty == null) {
			Warn(type + " does not have id field to map to.");
			return null;
		}
		
		object obj;
		foreach (object o in list) {
			obj = GetBaseEntityTemplate(o);
			string id = (string)idProperty.GetValue(obj, null);
			if (id == refId) {
				// Returns the list element itself, not its base template, so key lookup can still
				// try the wrapper first.
				return o;
			}
		}
		
		return null;
	}
	
	static string SetValueFromKey(object obj, ContentDiff diff) {

		string key = diff.key;
		string value = diff.value;
		
		// set the value
		Type type = obj.GetType();
		PropertyInfo property = type.GetProperty(key);
		
		// check if by chance it's a base template field
		if (property == null) {
			obj = GetBaseEntityTemplate(obj);
			property = obj.GetType().GetProperty(key);
		}
		
		string prevValue = null;
		if (property != null) {
			object currentValue = property.GetValue(obj, null);
			// The old value is formatted with the invariant culture so that reapplying it through
			// ChangeType reads it back the same way.
			prevValue = currentValue != null ? Convert.ToString(currentValue, CultureInfo.InvariantCulture) : null;
			try {
				// Conversion or setting errors are only logged; the old value is still returned,
				// so a reverting diff is built anyway.
				property.SetValue(obj, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
				Log("Setting diff: " + diff.refId + "." + key + " = " + value + ". (prev:" + prevValue + ")");
			} catch (Exception e) {
				Log("Failed to set value: " + diff.refId + "." + key + " to " + value + " (" + property.PropertyType + ")" + e);
			}
		} else {
			Warn(obj + " does not have key: " + key);
		}
		return prevValue;
	}
	
	static object GetBaseEntityTemplate(object obj) {
		
		if (obj is TroopTemplateTo) {
			// Only these three wrapper types are unwrapped; any other object is returned
			// unchanged.
			return (obj as TroopTemplateTo).entityTo;
		}
		else if (obj is BuildingTemplateTo) {
			return (obj as BuildingTemplateTo).entityTo;
		}
		else if (obj is ProjectileTemplateTo) {
			return (obj as ProjectileTemplateTo).entityTo;
		} else {
			return obj;
		}
	}
	
	static void CopyTo(ContentDiff from, ContentDiff to) {
		to.id = from.id;
		to.group = from.group;
		to.refId = from.refId;
		to.key = from.key;
		to.value = from.value;
		to.endTime = from.endTime;
		to.startTime = from.startTime;
	}
	
	static string GetGroupMapped(string groupName)
	{
		// Example: "troop" maps to "troops"; an unknown group such as "homelands" is returned
		// unchanged.
		return (GroupMapping.ContainsKey(groupName))? GroupMapping[groupName] : groupName;
	}
	
	static void Log(string message) {
		// Messages are dropped when no logger is registered.
		if (Logger.loggers.Count > 0) {
			Logger.LogCh("config", message);
		}
	}
	
	static void Warn(string message) {
		if (Logger.loggers.Count > 0) {
			// Warnings fall back to the Unity console when no logger is registered.
			Logger.WarnCh("config", message);
		} else {
			UnityEngine.Debug.LogWarning("config: " + message);
		}
	}
}
