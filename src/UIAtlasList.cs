/*
 * Resolves UI atlases by name and assigns sprites from "atlas.sprite" paths. Static calls go
 * through one UIAtlasList loaded from Resources and kept in a static field, and its name
 * dictionary is built on the first lookup. UsingHighResIos always reports high resolution. Under
 * it, an atlas listed in HighResAtlas that has a replacement path at the same index is swapped for
 * a persistent clone. The clone keeps the original name and has its replacement set to the loaded
 * atlas.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlasList : MonoBehaviour
{
    public List<UIAtlas> AtlasList;
    public List<UIAtlas> HighResAtlas;
    public List<string> HiResIosReplacements;

    Dictionary<string, UIAtlas> atlasByName;
    static UIAtlasList prefab;

    public static bool UsingHighResIos
    {
        get
        {
            return true;
        }
    }

    void InitAtlasByName()
    {
        if (atlasByName == null)
        {
            atlasByName = new Dictionary<string, UIAtlas>();
            
            bool useHighRes = UsingHighResIos;
            for (int i = 0; i < AtlasList.Count; ++ i)
            {
                UIAtlas atlas = AtlasList[i];
                UIAtlas trueAtlas = atlas;
                // HighResAtlas and HiResIosReplacements are parallel lists matched by index; a
                // missing or unloadable replacement keeps the original atlas.
                int listOfHighResAtlas = HighResAtlas.IndexOf(trueAtlas);
                if (useHighRes && listOfHighResAtlas >= 0)
                {
                    if (listOfHighResAtlas < HiResIosReplacements.Count)
                    {
                        UIAtlas copy = Resources.Load(HiResIosReplacements[listOfHighResAtlas], typeof(UIAtlas)) as UIAtlas;
                        if (copy)
                        {
                            trueAtlas = (UIAtlas)Instantiate(atlas);
                            DontDestroyOnLoad(trueAtlas.gameObject);
                            // Instantiate adds a "(Clone)" suffix, so the original name is
                            // restored for lookups.
                            trueAtlas.name = atlas.name;
                            trueAtlas.replacement = copy;
                        }
                    }
                }
                // Atlases with the same name leave the last one in the list.
                atlasByName[trueAtlas.name] = trueAtlas;
            }
        }
    }

    /// <summary>
    /// Returns null if atlas is not found
    /// </summary>
    public UIAtlas GetUIAtlasByName(string name)
    {
        InitAtlasByName();
        if (atlasByName.ContainsKey(name))
        {
            return atlasByName[name];
        }

        Logger.WarnCh("asset", "Could not find atlas name: [" + name + "]");
        return null;
    }

    /// <summary>
    /// Sets the sprite name based on the atlasname.spritename path.
    /// If the atlasname is invalid, the sprite name will be reset to null.
    /// </summary>
    public void ChangeSpriteByPath(UISprite sprite, string path)
    {
        // Splits at the first dot: "Icons.sword" gives atlas "Icons" and sprite "sword", while
        // "a.b.c" gives atlas "a" and sprite "b.c".
        int atlasEnd = path.IndexOf(".");
        if (atlasEnd >= 0)
        {
            string atlasName = path.Substring(0, atlasEnd); 
            UIAtlas nextAtlas = GetUIAtlasByName(atlasName); 
            if (nextAtlas)
            {
                string spriteName = path.Substring(atlasEnd + 1);
                sprite.atlas = nextAtlas;
                sprite.spriteName = spriteName;
                Vector3 angle = sprite.transform.localPosition;
                // The sprite's z is set from the layering law for its new atlas, rounded to a
                // whole number.
                angle.z = Mathf.Round(UILayeringLaw.Shared.GetZ(nextAtlas));
                sprite.transform.localPosition = angle;
            }
            else
            {
                sprite.spriteName = null;
            }
        }
        else
        {
            Logger.WarnCh("asset", "Invalid FindUISpriteByPath path: " + path);
        }
    }

    static public UIAtlas FindUIAtlasByName(string name)
    {
        return GetPrefab().GetUIAtlasByName(name);
    }

    static public void ChangeUISpriteByPath(UISprite sprite, string path)
    {
        GetPrefab().ChangeSpriteByPath(sprite, path);
    }

    static UIAtlasList GetPrefab()
    {
        if (prefab != null)
        {
            return prefab;
        }

        // Loaded once and cached; a missing asset logs an error and returns null.
        GameObject go = Resources.Load<GameObject>("UIAtlasList");
        if(go != null)
        {
            prefab = go.GetComponent<UIAtlasList>();
        }

        if (prefab == null)
        {
            Logger.ErrorCh("asset", ErrorCode.ASSET_ERROR, "Couldn't find the UIAtlasList.");
        }

        return prefab;
    }

    public static UIAtlas GetAtlasByName(string name)
    {
        return GetPrefab().GetUIAtlasByName(name);
    }
}
