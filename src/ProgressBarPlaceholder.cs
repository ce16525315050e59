/*
 * Creates a progress bar from a prefab as a child the first time one is needed. It applies both
 * configured colours and hides the number and name labels when showLabels is off. Every public
 * setter calls EnsureInit first, so the setters work even before Start.
 */
using UnityEngine;

public class ProgressBarPlaceholder : MonoBehaviour {
    public ProgressBarViewComp bar;

    public Color color = new Color(1.0f, 1.0f, 0);
	public Color SecondaryColor = new Color(1.0f, 1.0f, 1.0f);
    public bool UseSecondaryBar = false;
    public bool showLabels = true;

    public string prefabName;

    void Start()
    {
        EnsureInit();
    }

    /// <summary>
    /// An assigned bar skips creation. Otherwise an empty prefabName is filled with the dual or
    /// single bar path, chosen by UseSecondaryBar, and kept for later calls.
    /// </summary>
    void EnsureInit()
    {
        if (bar != null)
        {
            return;
        }
        if (string.IsNullOrEmpty(prefabName))
        {
            if (UseSecondaryBar)
            {
                prefabName = "UI/DualProgressBar";
            }
            else
            {
                prefabName = "UI/ProgressBar";
            }            
        }
        GameObject barGO = NGUITools.AddChild(gameObject, ResourcesCache.Load (prefabName) as GameObject);
        bar = barGO.GetComponent<ProgressBarViewComp>();
        bar.SetColor(color);
		bar.SetSecondaryColor(SecondaryColor);
        if (!showLabels)
        {
            bar.ProgressNumber.gameObject.SetActive(false);
            bar.NameLabel.gameObject.SetActive(false);
        }

    }

	public void SetValue (float value, float cap, bool animated)
    {
        EnsureInit();
        bar.SetValue(value, cap, animated);
	}
    /// <summary>
    /// Both bars share the same cap.
    /// </summary>
    public void SetValue(float value, float secondaryValue, float cap, bool animated)
    {
        EnsureInit();
        bar.SetValue(value, cap, animated);
        bar.SetSecondaryValue(secondaryValue, cap, animated);
    }
    public void SetName(string name)
    {
        EnsureInit();
        bar.SetName(name);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = color;
        // Box of 240 by 50 scaled by the x world scale, offset so the transform sits at its
        // top-left corner.
        Vector3 packerSize = new Vector3(240.0f, 50.0f, 0.1f)*transform.lossyScale.x;
        Gizmos.DrawWireCube(transform.position + new Vector3((float)(packerSize.x * 0.5), (float)-(packerSize.y * 0.5)), packerSize);
    }
}
