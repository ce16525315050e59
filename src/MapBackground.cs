/*
 * Lays one map section sprite per configured section side by side along local x, and loads only
 * the section under the camera and its neighbours. Sections below the bundled count use the local
 * path prefix and the rest the streamed one; with RunInEditor, all use the local prefix and load
 * at once. Each frame Update finds the camera's section and loads it; once it is loaded,
 * SetVisibleRange loads a missing neighbour and, on low-memory or low-performance devices, unloads
 * sections outside the three-wide window.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class MapBackground : MonoBehaviour
{
    public bool RunInEditor;

    public IsoCamera Camera;
    string LocalMapSectionPathPrefix = "ab/MapSection";

    string StreamedMapSectionPathPrefix = "s3/MapSection";

    private List<DynamicTk2dSprite> sections;

    private float sizePerSection;

	void Start ()
	{
        if (!RunInEditor && !Application.isPlaying) return;

        int numberOfMapSections = GameManager.instance.gameConfig.globalSettings.numberOfMapSections;
        int bundledMapSections = GameManager.instance.gameConfig.globalSettings.bundledMapSections;

        // World width of one section; section i sits at local x = i × this.
        sizePerSection = 14.826087f;

        sections = new List<DynamicTk2dSprite>();

        Vector3 position = Vector3.zero;
        for (int i = 0; i < numberOfMapSections; i++)
        {
            string name;
            if (i < bundledMapSections || RunInEditor)
            {
                name = LocalMapSectionPathPrefix + (i + 1);
            }
            else
            {
                name = StreamedMapSectionPathPrefix + (i + 1);                
            }
            GameObject go = new GameObject(name);
            go.transform.parent = transform;
            position.x = i * sizePerSection;
            go.transform.localPosition = position;
            go.transform.localScale = Vector3.one;
            DynamicTk2dSprite sprite = go.AddComponent<DynamicTk2dSprite>();
            sprite.AutoLoad = RunInEditor;
            sprite.SetPath(name, false);
            sections.Add(sprite);
            if (RunInEditor)
            {
                sprite.Load();
            }
        }

        var loadIndex = GetCurrentIndex();
        if (loadIndex >= 0 && loadIndex < sections.Count)
        {
            sections[loadIndex].Load();
        }
    }
	
	void Update ()
	{
	    int index = GetCurrentIndex();
        if (index >= 0 && index < sections.Count)
        {
            var sprite = sections[index];
            if (!sprite.Loaded)
            {
                sprite.Load();                
            }
            else
            {
                SetVisibleRange(index);
            }
        }
    }

    int GetCurrentIndex()
    {
        var delta = Camera.transform.position.x - transform.position.x;
        // Shifts by a quarter section before rounding: an offset of 30 gives 30 / 14.83 - 0.25 ≈
        // 1.77, which rounds to 2, clamped to valid indices.
        var index = Mathf.RoundToInt((delta / sizePerSection) - 0.25f);
        return Mathf.Clamp(index, 0, sections.Count - 1);
    }

    void SetVisibleRange(int index)
    {
        for (int i = 0; i < sections.Count; i++)
        {
            var show = (i == index || i == index - 1 || i == index + 1);
            var section = sections[i];
            if (show)
            {
                if (!section.Loaded)
                {
                    section.Load();
                    // Returns after one load starts, so at most one neighbour load begins per
                    // frame and later sections wait.
                    return;
                }
                continue;
            }
            if ((PandaDevice.IsLowMemory || PandaDevice.IsLowPerformance))
            {
                section.Unload();
            }
        }
    }
}
