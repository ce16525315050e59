/*
 * Steps a panel to the next or previous tile entity in a provided list, wrapping at both ends.
 * SetListProvider must run before any click. It shows the buttons only when the list has two or
 * more entries. Each click re-reads the list and passes the chosen entity to onSwitch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuildingUISwitcher : MonoBehaviour
{
	public delegate List<TileEntity> BuildingUISwitcherListProvider();

	public GameObject SwitchButtons;

	private BuildingUISwitcherListProvider listProvider;

	private Action<TileEntity> onSwitch;

	private TileEntity entity;

	public void Awake()
	{
		UIUtils.SetActiveIfExists(SwitchButtons, false);
	}

	public void SetListProvider(BuildingUISwitcherListProvider listProvider, Action<TileEntity> onSwitch)
	{
		this.listProvider = listProvider;
		this.onSwitch = onSwitch;
		List<TileEntity> list = listProvider();
		UIUtils.SetActiveIfExists(SwitchButtons, list != null && list.Count > 1);
	}

	public void SetCurrentEntity(TileEntity entity)
	{
		this.entity = entity;
	}

	public void NextClicked()
	{
		List<TileEntity> list = listProvider();
		// An entity missing from the list gives IndexOf -1, so Next picks index 0 and Prev wraps
		// to the last entry.
		int index = (entity != null) ? list.IndexOf(entity) : 0;
		index++;
		if (index >= list.Count)
		{
			index = 0;
		}
		onSwitch(list[index]);
	}

	public void PrevClicked()
	{
		List<TileEntity> list = listProvider();
		int index = (entity != null) ? list.IndexOf(entity) : 0;
		index--;
		if (index < 0)
		{
			index = list.Count - 1;
		}
		onSwitch(list[index]);
	}
}
