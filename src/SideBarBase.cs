using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The side bar of the village HUD and the territory map. It holds the side bar panels and slides one of
/// them open (SideBarState) or all shut; its buttons call OpenAlliance, OpenGlobalChat and Close.
/// </summary>
public class SideBarBase : MonoBehaviour
{
	private const string ResourcePath = "UI/sidebar/SideBar";

	/// <summary>
	/// Raised after a panel has slid open.
	/// </summary>
	public event Action OnOpened;

	public List<SideBarPanel> Panels = new List<SideBarPanel>();

	/// <summary>
	/// Moved by OpenOffset along x while a panel is open.
	/// </summary>
	public GameObject SlidingHolder;
	public float OpenOffset;

	private SideBarState state = SideBarState.Closed;
	private Vector3 closedPosition;

	public SideBarState State
	{
		get { return state; }
	}

	public static SideBarBase Create(GameObject parent)
	{
		GameObject go = NGUITools.AddChild(parent, ResourcesCache.Load(ResourcePath) as GameObject);
		return go.GetComponent<SideBarBase>();
	}

	/// <summary>
	/// Asks the alliance panel above child, if any, to rebuild its war tab after delay seconds.
	/// </summary>
	public static void FindAndRefreshWarTab(Transform child, float delay)
	{
		for (Transform t = child; t != null; t = t.parent)
		{
			AllianceSidePanel panel = t.GetComponent<AllianceSidePanel>();
			if (panel != null)
			{
				panel.RefreshWarTabRequest(delay);
				return;
			}
		}
	}

	void Awake()
	{
		if (SlidingHolder != null)
		{
			closedPosition = SlidingHolder.transform.localPosition;
		}
	}

	public void OpenAlliance()
	{
		Open(SideBarState.Alliance);
	}

	public void OpenGlobalChat()
	{
		Open(SideBarState.GlobalChat);
	}

	public void Close()
	{
		Open(SideBarState.Closed);
	}

	/// <summary>
	/// Opening the state that is already open closes the side bar, so a panel's button toggles it.
	/// </summary>
	public void Open(SideBarState newState)
	{
		if (newState == state)
		{
			newState = SideBarState.Closed;
		}

		SideBarPanel previous = FindPanel(state);
		if (previous != null)
		{
			previous.OnClosedBySlider();
		}

		state = newState;

		if (SlidingHolder != null)
		{
			Vector3 position = closedPosition;
			if (state != SideBarState.Closed)
			{
				position.x += OpenOffset;
			}
			SlidingHolder.transform.localPosition = position;
		}

		SideBarPanel panel = FindPanel(state);
		if (panel != null)
		{
			panel.OnOpenedBySlider();
			if (OnOpened != null)
			{
				OnOpened();
			}
		}
	}

	private SideBarPanel FindPanel(SideBarState panelState)
	{
		if (panelState == SideBarState.Closed)
		{
			return null;
		}
		return Panels.Find(p => p != null && p.State == panelState);
	}
}
