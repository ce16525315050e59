/*
 * A button that opens a player context menu for a leaderboard entry. SetUser stores the player and
 * hides the button for an empty id or for the local player's own id. A click opens
 * LeaderboardPlayerContextMenu at the button's position, and closeCallback runs only when the menu
 * reports that it should close.
 */
using System;
using UnityEngine;

public class LeaderboardMoreInfoButtonSymbol : SymbolDefinition
{
	private string playerClide;

	private string playerName;

	public Action closeCallback;

	public bool includeReport;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetPerk()
	{
	}

	public void SetUser(string clide, string name)
	{
		playerClide = clide;
		playerName = name;
		if (string.IsNullOrEmpty(clide) || GameManager.instance.profile.clide == clide)
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
		}
	}

	public void OnButtonClicked()
	{
		if (!string.IsNullOrEmpty(playerClide))
		{
			Vector3 pos = base.gameObject.transform.position;
			LeaderboardPlayerContextMenu.AddToRootUI(pos, playerClide, playerName, OnContextMenuClosed, includeReport);
		}
	}

	private void OnContextMenuClosed(bool shouldClose)
	{
		if (shouldClose && closeCallback != null)
		{
			closeCallback();
		}
	}
}
