/*
 * Opens a user context popup through a UserContextPopupHandle that the popupHandle getter finds on
 * this object or adds on first access. The setters copy the clan, id and name into the handle.
 * SetClide also hides the button for an empty id or for the local player, and a click runs
 * callback before the popup opens.
 */
using System;
using UnityEngine;

public class MoreInfoButtonSymbol : SymbolDefinition
{
	private UserContextPopupHandle popupHandle_;

	public Action callback;

	public UserContextPopupHandle popupHandle
	{
		get
		{
			if (!popupHandle_)
			{
				popupHandle_ = base.GetComponent<UserContextPopupHandle>();
				if (!popupHandle_)
				{
					popupHandle_ = base.gameObject.AddComponent<UserContextPopupHandle>();
				}
			}
			return popupHandle_;
		}
		set
		{
			popupHandle_ = value;
		}
	}

	public void SetClan(Clan clan)
	{
		popupHandle.selectedClan = clan;
	}

	public void SetClide(string clide)
	{
		popupHandle.memberClide = clide;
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
		if (callback != null)
		{
			callback();
		}
		popupHandle.OpenUserContextPopup();
	}

	public void SetUser(string clide, string user)
	{
		popupHandle.memberClide = clide;
		popupHandle.username = user;
	}
}
