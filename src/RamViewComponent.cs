/*
 * Drives a ram's view for its TroopViewComponent. Start takes over that component's
 * PlayAnimationHandler, picks the crew base sprite, scales the crew sprites and fills the head and
 * body sprites for five facings from the template. Each played animation then shows only the
 * object for the facing derived from velocity, starts or stops that facing's walk animation and
 * plays the matching clip on its crew. On entity destroy, friendly mode spawns a disappear effect
 * and other modes an explosion.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

// Controls how the ram building and ramming behaves ...
public class RamViewComponent : BaseWorldComponent
{
	public string BaseSpriteOverride;
	public GameObject Front, Back, Side, Up, Down;
	public List<tk2dSpriteAnimator> FrontCrewSprites;
	public List<tk2dSpriteAnimator> BackCrewSprites;
	public List<tk2dSpriteAnimator> SideCrewSprites;
	public List<tk2dSpriteAnimator> UpCrewSprites;
	public List<tk2dSpriteAnimator> DownCrewSprites;
	public tk2dSprite FrontHead;
	public tk2dSprite FrontBody;
	public tk2dSprite SideHead;
	public tk2dSprite SideBody;
	public tk2dSprite BackHead;
	public tk2dSprite BackBody;
	public tk2dSprite UpHead;
	public tk2dSprite UpBody;
	public tk2dSprite DownHead;
	public tk2dSprite DownBody;
	public Animation FrontWalkAnimation;
	public Animation SideWalkAnimation;
	public Animation BackWalkAnimation;
	public Animation UpWalkAnimation;
	public Animation DownWalkAnimation;
	public GameObject ExplosionPrefab;
	
	public GameObject DisappearPrefab;
	
	/// <summary>
	/// The sibling troop view; nothing is set up when it is missing.
	/// </summary>
	TroopViewComponent troopcomp;
	
	void Start()
	{
		troopcomp = GetComponent<TroopViewComponent>();

		if ((troopcomp != null) )
		{
			troopcomp.PlayAnimationHandler = PlayAnimationHandler;
			if(TileEntity != null)
			{
				tk2dSpriteCollectionData spriteData = SpritesLibrary.spritesCollection;
				EntityTemplate template = TileEntity.template;
				// Fist: See if we have the Troop running
				string troopName = TileEntity.Parameters.TransportedTroopId;
				if (!String.IsNullOrEmpty(troopName))
				{
					TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(troopName);
					if (troopTemplate != null)
					{
						troopcomp.baseSprite = troopTemplate.baseSprite;


						// The crew scale is the troop's sprite scale divided by the ram
						// template's; a troop at 1.2 and a ram at 0.8 give 1.5 on each axis.
						Vector3 relScale = Vector3.one * troopTemplate.spriteScale / template.spriteScale;

						SetTroopsScale(FrontCrewSprites, relScale);
						SetTroopsScale(BackCrewSprites, relScale);
						SetTroopsScale(SideCrewSprites, relScale);
						SetTroopsScale(UpCrewSprites, relScale);
						SetTroopsScale(DownCrewSprites, relScale);
					}
				}

				// Overlay sprites fill the heads by index in the order back, front, side, up,
				// down. A head with no matching entry is hidden, so three overlays leave up and
				// down hidden.
				string[] overlaySprites = template.GetOverlaySprites();

				if (BackHead)
				{
					if(overlaySprites.Length >= 1)
						BackHead.SetSprite(spriteData, overlaySprites[0] );
					else
						BackHead.gameObject.SetActive(false);
				}

				if (FrontHead)
				{
					if(overlaySprites.Length >= 2)
						FrontHead.SetSprite(spriteData, overlaySprites[1] );
					else 
						FrontHead.gameObject.SetActive(false);
				}

				if (SideHead)
				{
					if(overlaySprites.Length >= 3)
						SideHead.SetSprite( spriteData, overlaySprites[2] );
					else 
						SideHead.gameObject.SetActive(false);
				}
				
				if (UpHead)
				{
					if(overlaySprites.Length >= 4)
						UpHead.SetSprite( spriteData, overlaySprites[3] );
					else 
						UpHead.gameObject.SetActive(false);
				}
				
				if (DownHead)
				{
					if(overlaySprites.Length >= 5)
						DownHead.SetSprite( spriteData, overlaySprites[4] );
					else
						DownHead.gameObject.SetActive(false);
				}

				// Bodies use the template base sprite with the first idle frame of each facing
				// suffix.
				if( BackBody )
					BackBody.SetSprite( spriteData, template.baseSprite + "_idle_b_001");

				if( FrontBody )
					FrontBody.SetSprite( spriteData, template.baseSprite + "_idle_f_001");
				
				if( SideBody )
					SideBody.SetSprite( spriteData, template.baseSprite + "_idle_s_001");
				
				if( UpBody )
					UpBody.SetSprite( spriteData, template.baseSprite + "_idle_u_001");
				
				if( DownBody )
					DownBody.SetSprite( spriteData, template.baseSprite + "_idle_d_001");
			}

			// Fallback order: the transported troop's sprite, else the level-1 "ramcrew" troop's.
			// A non-empty BaseSpriteOverride replaces either.
			if (string.IsNullOrEmpty(troopcomp.baseSprite)) {
				troopcomp.baseSprite = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("ramcrew", 1).baseSprite;
			}

			if (!String.IsNullOrEmpty(BaseSpriteOverride))
				troopcomp.baseSprite = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(BaseSpriteOverride, 1).baseSprite;
			
			// Plays idle with zero velocity, so at start the crew shows the facing chosen for a
			// zero vector.
			PlayAnimationHandler(troopcomp.baseSprite  + "_idle", Vector3.zero);
		}
	}

	void SetTroopsScale(List<tk2dSpriteAnimator> animations, Vector3 scale)
	{
		if (animations != null)
		{
			foreach (tk2dSpriteAnimator anim in animations)
			{
				if (anim)
				{
					anim.Sprite.scale = scale;
				}
			}
		}
	}

	/// <summary>
	/// Installed as the troop view's handler. Play is the clip name before the facing suffix, built
	/// from baseSprite, and vel picks the facing. Any exception is logged instead of thrown.
	/// </summary>
	void PlayAnimationHandler(string play, Vector3 vel) 
	{
		try{
			string animationSuffix = TileViewUtils.GetFacingSuffix( vel);
			
			List<tk2dSpriteAnimator> crewAnimators;
			Animation walkAnim = null;
			GameObject toShow = null;

			if( animationSuffix == "_b" )
			{
				crewAnimators =  BackCrewSprites;
				toShow = Back;
				walkAnim = BackWalkAnimation;
			}
			else if( animationSuffix == "_s" )
			{
				crewAnimators = SideCrewSprites;
				toShow = Side;
				walkAnim = SideWalkAnimation;
			}
			else if( animationSuffix == "_u" )
			{
				crewAnimators = UpCrewSprites;
				toShow = Up;
				walkAnim = UpWalkAnimation;
			}
			else if( animationSuffix == "_d" )
			{
				crewAnimators = DownCrewSprites;
				toShow = Down;
				walkAnim = DownWalkAnimation;
			}
			else //Default to front - So if all else breaks we at least show something
			{
				crewAnimators = FrontCrewSprites;
				toShow = Front;
				walkAnim = FrontWalkAnimation;
			}


			// Exactly one of the five facing objects stays active. All five must be assigned, or
			// this throws and the error is logged.
			Back.SetActive( Back == toShow );
			Side.SetActive( Side == toShow);
			Up.SetActive( Up == toShow);
			Down.SetActive( Down == toShow);
			Front.SetActive( Front == toShow );


			if( walkAnim != null )
			{
				// The whole-object walk animation runs only while the requested name contains
				// "walk", without restarting one already playing.
				if( play.Contains("walk") )
				{
					if(!walkAnim.isPlaying)
						walkAnim.Play();
				}
				else
				{
					if(walkAnim.isPlaying)
						walkAnim.Stop();
				}
			}
			
			// Ok, for the animatable parts:
			string toPlay = play+animationSuffix;
			bool isAttacking = play.Contains("attack");
			foreach(tk2dSpriteAnimator crewAnimator in crewAnimators)
			{
				string animationName = toPlay;
				if (isAttacking)
				{
					// During attacks the crew keep idling: "attack" followed by digits becomes
					// "idle", so "crew_attack1_s" plays as "crew_idle_s".
					animationName = Regex.Replace(toPlay, "attack\\d+", "idle");
                }

                crewAnimator.Library = SpritesLibrary.animationsCollection;
				TileViewUtils.SetAnimationClipName(crewAnimator, animationName);
			}
			
			Vector3 scale = TileViewUtils.GetFacingScale(vel);
			transform.localScale = scale;
		}
		catch( Exception e )
		{
			Logger.ErrorCh("asset", ErrorCode.ASSET_ERROR, "Error in ram animation handler for entity "+TileEntity+" : "+e);
		}
	}

	public void OnEntityDestroy()
	{
		// Friendly mode spawns DisappearPrefab and other modes ExplosionPrefab, each at the ram's
		// position and rotation under the same parent. A missing prefab spawns nothing.
		if (TileEntity.parentTileMap.ownerWorld.IsFriendlyMode)
		{
			if (DisappearPrefab)
			{
				var createdExplosion = ((GameObject)Instantiate(DisappearPrefab));
				createdExplosion.transform.parent = transform.parent;
				createdExplosion.transform.position = transform.position;
				createdExplosion.transform.rotation = transform.rotation;
			}
		}
		else 
			if (ExplosionPrefab)
		{
			var createdExplosion = ((GameObject)Instantiate(ExplosionPrefab));
			createdExplosion.transform.parent = transform.parent;
			createdExplosion.transform.position = transform.position;
			createdExplosion.transform.rotation = transform.rotation;
		}	
	}
}
