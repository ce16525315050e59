/*
 * Each frame, writes the gacha's remaining time until collection into the sibling IconWithTextUI
 * and blanks it once no time remains. It does nothing until SetGachaComponent is called.
 */
using System;
using UnityEngine;

public class GachaCountDown : MonoBehaviour
{
	private GachaComponent gachaComp;
	private IconWithTextUI overlay;

	public void SetGachaComponent(GachaComponent gachaComp)
	{
		this.gachaComp = gachaComp;
	}
	
	void Start ()
	{
		overlay = GetComponent<IconWithTextUI>();
	}
	
	void Update ()
	{
		if (!overlay || gachaComp == null) return;
		TimeSpan time = gachaComp.GetRemainingTimeUntilCollect();
		overlay.SetText(time.TotalSeconds > 0
			? DateUtils.CreateFriendlyTimeSpanString(time, false)
			: string.Empty);
	}
}
