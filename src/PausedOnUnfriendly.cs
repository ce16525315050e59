/*
 * In worlds not in friendly mode, stops each listed sprite animator from auto-playing, pauses it
 * and hides the listed objects. In friendly mode, or with no PauseList, nothing changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PausedOnUnfriendly : BaseWorldComponent
{
	public List<tk2dSpriteAnimator> PauseList;
	public List<GameObject> HideList;

	void Start()
	{
		if( (TileEntity != null) && (PauseList != null) )
		{
			if( !TileEntity.parentTileMap.ownerWorld.IsFriendlyMode )
			{
				foreach( tk2dSpriteAnimator anim in PauseList )
				{
					if(anim)
					{
						anim.playAutomatically = false;
						anim.Pause();
					}
				}

				foreach( GameObject go in HideList )
				{
					if( go )
						go.SetActive(false);
				}
			}
		}
	}
}
