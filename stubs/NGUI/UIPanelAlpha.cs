// Stand-in for NGUI 2.x (UIPanelAlpha, "Panel Alpha"): fades every widget below it by one alpha, over each
// widget's own alpha.
using System.Collections.Generic;
using UnityEngine;

public class UIPanelAlpha : MonoBehaviour
{
	public float alpha = 1f;

	readonly Dictionary<UIWidget, float> baseAlphas = new Dictionary<UIWidget, float>();
	float mLastAlpha = 1f;

	void Start()
	{
		UpdateAlpha();
	}

	void Update()
	{
		if (alpha != mLastAlpha) UpdateAlpha();
	}

	// Sets each widget's alpha to its own alpha times this one.
	public void UpdateAlpha()
	{
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
		{
			if (!baseAlphas.ContainsKey(w)) baseAlphas[w] = w.alpha;
			w.alpha = baseAlphas[w] * alpha;
		}
		mLastAlpha = alpha;
	}
}
