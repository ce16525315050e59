/*
 * Keeps a map from scene objects to string keys and highlights the objects whose key matches the
 * current highlight value, using Unity messages to tell them. Objects join through
 * RegisterHighlightKey and leave through DeRegisterHighlightKey. Run removes the previous
 * highlights and then highlights each registered object whose key equals the new value. A value
 * shaped "prefix:value" also moves a world pointer: "worldtile" points at tile coordinates and
 * "world" points at an item type. Button flags from the game config decide whether a key is
 * enabled, and OnboardingFlagAdded turns objects back on once a new flag satisfies their
 * requirements.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TriggerHighlights
{
    /// <summary>
    /// Static, so every instance of this class shares one condition checker.
    /// </summary>
    private static FlagCondition flagCondition = new FlagCondition();

    /// <summary>
    /// Holds one key per object; registering the same object again overwrites its key.
    /// </summary>
    private Dictionary<GameObject, string> keysByGameObject = new Dictionary<GameObject, string>();
    /// <summary>
    /// Holds exactly the objects that were sent OnTriggerHighlight, so UnhighlightGOs can reverse
    /// just those.
    /// </summary>
    private List<GameObject> highlightedGos = new List<GameObject>();
    /// <summary>
    /// Records whether this class placed a world pointer, so a clear only removes a pointer it
    /// showed.
    /// </summary>
    private bool pointingWorld = false;

    public string HighlightKey { get; private set; }

    public void Run(string highlight)
    {
        // Repeating the current key does nothing, so highlights are not cleared and resent; two
        // nulls also compare equal here.
        if (HighlightKey == highlight)
            return;

        Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "TriggerHighlights run: " + highlight);

        HighlightKey = highlight;
        // Clearing happens before the empty check, so Run(null) or Run("") just removes highlights
        // and the pointer.
        UnhighlightGOs();

        if (!string.IsNullOrEmpty(highlight))
        {
            // The full string, prefix included, is still compared against the registered keys
            // below.
            ProcessCustomHighlight(highlight);

            foreach (KeyValuePair<GameObject, string> kvp in keysByGameObject)
            {
                if (kvp.Value == highlight)
                {
                    // Unity's bool conversion is false for destroyed objects, so those are
                    // skipped.
                    if(kvp.Key)
                    {
                        HighlightGO(kvp.Key);    
                    }
                }
            }
        }
    }

    public bool IsButtonKeyFlagged(string buttonKey)
    {
        ButtonFlag flag = GetFlagForButtonKey(buttonKey);
        // A key with no flag entry counts as enabled; otherwise meeting any one of its required
        // flags in the profile is enough.
        return flag == null || flagCondition.MeetsAnyRequiredFlags(GameConfigHelper.GetRequiredFlags(flag), GameManager.instance.profile);
    }

    public ButtonFlag GetFlagForButtonKey(string buttonKey)
    {
        GameConfig gameConfig = GameManager.instance.gameConfig;
        List<ButtonFlag> flags = gameConfig.buttonFlags;
        if (flags == null)
            return null;

        // Returns the first flag whose id matches, or null when none does.
        ButtonFlag matchingFlag = flags.Find(f => f.id == buttonKey);
        return matchingFlag;
    }

    // For Onboarding Tutorials, we need to watch for a specific Flag so we can enable
    // a certain set of UI buttons
    public void OnboardingFlagAdded(string newflag)
    {
        // Go through each gameobject...
        foreach(KeyValuePair<GameObject, string> kvp in keysByGameObject)
        {
            // Find the trigger flags for the button key
            ButtonFlag flag = GetFlagForButtonKey(kvp.Value);

            if (flag != null)
            {
                // Check that this button could be flagged by the newflag
                bool checkNewFlag = GameConfigHelper.GetRequiredFlags(flag).Contains(newflag);

                // Now check that this button DOES have all the flags it needs (including
                // the one that recently changed, so a previously off button may now be on)
                if (checkNewFlag && IsButtonKeyFlagged(kvp.Value))
                {
                    GameObject go = kvp.Key;
                    // Skips objects that were destroyed while still registered.
                    if (!go)
                        continue;
                    if (!go.activeSelf)
                    {
                        // An object hidden earlier is turned back on before it is told it is now
                        // flagged.
                        kvp.Key.SetActive(true);
                    }
                    kvp.Key.SendMessage("OnTriggerFlagChanged", true, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    public void RegisterHighlightKey(GameObject gameObject, string key)
    {
        keysByGameObject[gameObject] = key;
        if (HighlightKey == key)
        {
            // An object that registers after Run still gets highlighted if its key is the current
            // one.
            HighlightGO(gameObject);
        }

        // Flagged objects get no message here; only unflagged ones are told false so they can
        // disable themselves.
        if (!IsButtonKeyFlagged(key))
        {
            gameObject.SendMessage("OnTriggerFlagChanged", false, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void DeRegisterHighlightKey(GameObject gameObject)
    {
        keysByGameObject.Remove(gameObject);
        // Removing from both collections stops a later unhighlight from messaging this object.
        highlightedGos.Remove(gameObject);
    }

    private void HighlightGO(GameObject go)
    {
        highlightedGos.Add(go);
        go.SendMessage("OnTriggerHighlight", SendMessageOptions.DontRequireReceiver);
    }

    private void UnhighlightGOs()
    {
        foreach (GameObject go in highlightedGos)
        {
            if (go)
            {
                go.SendMessage("OnTriggerUnhighlight", SendMessageOptions.DontRequireReceiver);
            }
        }
        highlightedGos.Clear();
        // Passing null removes the world pointer if this class placed one.
        PointToTile(null);
    }

    private void ProcessCustomHighlight(string highlight)
    {
        int colonIndex = highlight.IndexOf(":");
        // Needs a non-empty prefix, so ":x" and values without a colon are ignored. The split is
        // at the first colon: "world:hut,3,5" gives prefix "world" and value "hut,3,5".
        if (colonIndex > 0)
        {
            //Split the prefix and the hight into their own strings
            string prefix = highlight.Substring(0, colonIndex);
            string val = highlight.Substring(colonIndex + 1);

            RunCustomHighlightFeature(prefix, val);
        }
    }

    private void RunCustomHighlightFeature(string feature, string value)
    {
        switch (feature)
        {
            case "worldtile":
                PointToTile(value);
                break;
            case "world":
                //search for only one delimiter
                int commaIndex = value.IndexOf(",");
                int minLevel = 0;
                int seconds = 0;

                // For "hut,3,5" this gives value "hut", minLevel 3 and seconds 5; a number that
                // fails to parse becomes 0.
                if (commaIndex > 0)
                {
                    string[] items = value.Split(',');
                    value = items[0];
                    int.TryParse(items[1], out minLevel);
                    if (items.Length >= 3)
                    {
                        int.TryParse(items[2], out seconds);
                    }
                }

                PointToWorldItem(value, minLevel, seconds);
                break;
            default:
                break;
        }
    }

    private void PointToTile(string value)
    {
        if (WorldView.current)
        {
            if (string.IsNullOrEmpty(value))
            {
                if (pointingWorld)
                {
                    pointingWorld = false;                    
                    WorldUIPointer ptr = WorldView.current.GetOrCreateUIPointer();
                    ptr.Remove();
                }
            }
            else
            {
                pointingWorld = true;
                // "4.5,7" gives x 4.5 and y 7; missing coordinates default to 0.
                List<float> items = StringUtils.SplitToFloatByComma(value);
                float x = items.Count > 0 ? items[0] : 0;
                float y = items.Count > 1 ? items[1] : 0;

                WorldUIPointer ptr = WorldView.current.GetOrCreateUIPointer();
                ptr.PointToTile(x, y);
            }
        }
        else
        {
            // With no world view the pointer cannot be removed later, so the flag is reset.
            pointingWorld = false;
        }
    }

    private void PointToWorldItem(string value, int minLevel, int seconds)
    {
        if (WorldView.current)
        {
            if (string.IsNullOrEmpty(value))
            {
                if (pointingWorld)
                {
                    pointingWorld = false;
                    WorldUIPointer ptr = WorldView.current.GetOrCreateUIPointer();
                    ptr.Remove();
                }
            }
            else
            {
                pointingWorld = true;
                WorldUIPointer ptr = WorldView.current.GetOrCreateUIPointer();
                ptr.PointToItemType(value, minLevel, seconds);
            }
        }
        else
        {
            pointingWorld = false;
        }
    }
}
