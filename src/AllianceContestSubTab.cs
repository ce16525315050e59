/*
 * Base for the contest state panels: Refresh stores the clan and helper, hides the shared picture,
 * then calls the subclass's DoRefresh.
 */
using UnityEngine;
using System;

public class AllianceContestSubTab : MonoBehaviour
{
	protected Clan clan;
	protected ContestHelper helper;

	public void Refresh(Clan clan, ContestHelper newContest, UIImageWithPathSymbol picture)
	{
		this.clan = clan;
		// A null contest keeps the previous helper.
		if (newContest != null)
		{
			helper = newContest;
		}
		
		if (picture != null)
		{
			picture.gameObject.SetActive(false);
		}
		DoRefresh(picture);
	}
	public virtual void DoRefresh(UIImageWithPathSymbol picture)
	{	
	}
	
	public virtual void SetHeightDiff(Int32 height, GameObject bottomMarker)
	{
	}
}
