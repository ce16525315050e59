/*
 * Shows a wagon entity whose crew is drawn in five facing directions, each with its own
 * GameObject, crew animators, head and body sprites and walk Animation. Start registers
 * PlayAnimationHandler with the TroopViewComponent, chooses the crew base sprite and scale, hooks
 * freeze and thaw, then plays the walk animation once. Each handler call picks the direction from
 * the velocity, shows only that direction's object, switches the head and body sprites between
 * walk and idle, and sets the crew clips. Freeze and thaw swap shaders on the parts chosen by the
 * last handler call.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

public class RocketWagonViewComponent : BaseWorldComponent {
	public string BaseSpriteOverride;
	
	public GameObject Front;
	public GameObject Back;
	public GameObject Side;
	public GameObject Up;
	public GameObject Down;
	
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

	TroopViewComponent troopcomp;
	private List<tk2dSpriteAnimator> activeSprites;
	/// <summary>
	/// Null matches no state, so the first SwitchToState call always sets the sprites.
	/// </summary>
	private string currentState = null;
	private tk2dSprite activeHead;
	private tk2dSprite activeBody;
	private Shader frostShader;
	private Shader normalShader;
	
	void Start() {
		troopcomp = GetComponent<TroopViewComponent>();
		if(troopcomp != null) {
			troopcomp.PlayAnimationHandler = PlayAnimationHandler;

			if (TileEntity != null) {
				var spritesCollection = SpritesLibrary.spritesCollection;
				var troopTemplate = TileEntity.template;
				String troopId = TileEntity.Parameters.TransportedTroopId;
				if (!string.IsNullOrEmpty (troopId)) {
					TroopTemplate train = GameManager.instance.gameConfig.getTroopTemplate (troopId, true);
					if (train != null) {
						troopcomp.baseSprite = train.baseSprite;
						// Crew sprites are scaled by the ratio of the carried troop's spriteScale
						// to the wagon's: 1.5 over 1 gives a uniform scale of 1.5.
						Vector3 troopScale = Vector3.one * (train.spriteScale / troopTemplate.spriteScale);
						SetTroopsScale(FrontCrewSprites, troopScale);
						SetTroopsScale(BackCrewSprites, troopScale);
						SetTroopsScale(SideCrewSprites, troopScale);
						SetTroopsScale(UpCrewSprites, troopScale);
						SetTroopsScale(DownCrewSprites, troopScale);
					}
				}
			}
			
			// Without a carried troop the crew falls back to the level 1 "ramcrew" sprite.
			if (string.IsNullOrEmpty(troopcomp.baseSprite)) {
				troopcomp.baseSprite = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("ramcrew", 1).baseSprite;
			}

			// The override runs last, so it wins over both the carried troop and the fallback.
			if (!string.IsNullOrEmpty(BaseSpriteOverride)) {
				troopcomp.baseSprite = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(BaseSpriteOverride, 1).baseSprite;
			}

			AddDelegateForTogglingFreeze ();
			SwitchToState("walk");
			// This first call fills activeSprites, activeHead and activeBody, which the freeze and
			// thaw handlers read.
			PlayAnimationHandler(troopcomp.baseSprite + "_walk",Vector3.zero);
		}
	}

	private void AddDelegateForTogglingFreeze() {
		if (TileEntityViewComponent != null) {
			frostShader = Shader.Find("FrostShader");
			// The front head's current shader is kept as the one every part returns to on thaw.
			normalShader = FrontHead.GetComponent<Renderer>().material.shader;
			TileEntityViewComponent.OnFreeze += () => FreezeRocketWagon ();
			TileEntityViewComponent.OnThaw +=()=> UnfreezeRocketWagon();
		}
	}

	private void UnfreezeRocketWagon()
	{
		// Null entries in the crew list are skipped.
		foreach (var throb in activeSprites) {
			if (throb != null) {
				throb.GetComponent<Renderer>().material.shader = normalShader;
				throb.Resume ();
			}
		}
		activeHead.GetComponent<Renderer>().material.shader = normalShader;
		activeBody.GetComponent<Renderer>().material.shader = normalShader;
	}

	private void FreezeRocketWagon()
	{
		foreach (var throb in activeSprites) {
			if (throb != null) {
				throb.GetComponent<Renderer>().material.shader = frostShader;
				throb.Pause ();
			}
		}
		activeHead.GetComponent<Renderer>().material.shader = frostShader;
		activeBody.GetComponent<Renderer>().material.shader = frostShader;
	}

	private void SwitchToState(string state)
	{
		// Repeat calls with the same state do nothing, so the walk checks in PlayAnimationHandler
		// can call this freely.
		if (state != currentState) {
			currentState = state;
			
			var spritesCollection = SpritesLibrary.spritesCollection;
			var template = TileEntity.template;
			
			string[] overlayNames = template.GetOverlaySprites ();
			if (overlayNames.Length > 0) {
				if (BackHead) {
					// Sprite names join the name, the state, a direction letter and "_001", so
					// state "walk" at the back gives the overlay name followed by "_walk_b_001".
					BackHead.SetSprite (spritesCollection, overlayNames [0] + "_" + state + "_b_001");
				}
				if (FrontHead) {
					FrontHead.SetSprite (spritesCollection, overlayNames [0] + "_" + state + "_f_001");
				}
				if (SideHead) {
					SideHead.SetSprite (spritesCollection, overlayNames [0] + "_" + state + "_s_001");
				}
				if (UpHead) {
					UpHead.SetSprite (spritesCollection, overlayNames [0] + "_" + state + "_u_001");
				}
				if (DownHead) {
					DownHead.SetSprite (spritesCollection, overlayNames [0] + "_" + state + "_d_001");
				}
			} else {
				// Without overlay sprites the heads are hidden instead, and only the bodies
				// change.
				if (BackHead) {
					BackHead.gameObject.SetActive (false);
				}
				if (FrontHead) {
					FrontHead.gameObject.SetActive (false);
				}
				if (SideHead) {
					SideHead.gameObject.SetActive (false);
				}
				if (UpHead) {
					UpHead.gameObject.SetActive (false);
				}
				if (DownHead) {
					DownHead.gameObject.SetActive (false);
				}
			}
			
			if (BackBody) {
				// Bodies use the wagon template's baseSprite, not the crew's.
				BackBody.SetSprite (spritesCollection, template.baseSprite + "_" + state + "_b_001");
			}
			if (FrontBody) {
				FrontBody.SetSprite (spritesCollection, template.baseSprite + "_" + state + "_f_001");
			}
			if (SideBody) {
				SideBody.SetSprite (spritesCollection, template.baseSprite + "_" + state + "_s_001");
			}
			if (UpBody) {
				UpBody.SetSprite (spritesCollection, template.baseSprite + "_" + state + "_u_001");
			}
			if (DownBody) {
				DownBody.SetSprite (spritesCollection, template.baseSprite + "_" + state + "_d_001");
			}
		}
	}

	private void SetTroopsScale(List<tk2dSpriteAnimator> animations, Vector3 scale)
	{
		if (animations != null) {
			foreach (var animation in animations) {
				if (animation) {
					animation.Sprite.scale = scale;
				}
			}
		}
	}

	void PlayAnimationHandler(string play, Vector3 vel) {
		try {
			// Suffixes "_b", "_s", "_u" and "_d" pick their direction; any other value falls back
			// to the front set.
			string suffix = TileViewUtils.GetFacingSuffix(vel);
			List<tk2dSpriteAnimator> activeTroop;
			Animation walkAnimation = null;
			GameObject dir = null;
			
			if (suffix == "_b") {
				activeTroop = BackCrewSprites;
				dir = Back;
				walkAnimation = BackWalkAnimation;

				activeHead = BackHead;
				activeBody = BackBody;
			} else if (suffix == "_s") {
				activeTroop = SideCrewSprites;
				dir = Side;
				walkAnimation = SideWalkAnimation;

				activeHead = SideHead;
				activeBody = SideBody;
			} else if (suffix == "_u") {
				activeTroop = UpCrewSprites;
				dir = Up;
				walkAnimation = UpWalkAnimation;

				activeHead = UpHead;
				activeBody = UpBody;
			} else if (suffix == "_d") {
				activeTroop = DownCrewSprites;
				dir = Down;
				walkAnimation = DownWalkAnimation;

				activeHead = DownHead;
				activeBody = DownBody;
			} else {
				activeTroop = FrontCrewSprites;
				dir = Front;
				walkAnimation = FrontWalkAnimation;

				activeHead = FrontHead;
				activeBody = FrontBody;
			}

			activeSprites = activeTroop;

			// Only the chosen direction's object stays active.
			Back.SetActive (dir == Back);
			Side.SetActive (dir == Side);
			Up.SetActive (dir == Up);
			Down.SetActive (dir == Down);
			Front.SetActive (dir == Front);

			// Head and body states follow transitions only: a walk request starts the Animation
			// when it is stopped, and any other request stops it and switches to idle when it is
			// playing.
			if (walkAnimation) {
				if (play.Contains ("walk")) {
					if (!walkAnimation.isPlaying) {
						SwitchToState ("walk");
						walkAnimation.Play ();
					}
				} else if (walkAnimation.isPlaying) {
					SwitchToState ("idle");
					walkAnimation.Stop ();
				}
			}
			
			string animToPlay = play + suffix;
			bool isAttack = play.Contains("attack");
			foreach (var character in activeTroop) {
				var animationName = animToPlay;
				if (isAttack) {
					// Crew never show attack clips: a request such as "x_attack1_s" becomes
					// "x_idle_s", with the digits after "attack" removed too.
					animationName = Regex.Replace (animToPlay, "attack\\d+", "idle");
				}
				character.Library = SpritesLibrary.animationsCollection;
				TileViewUtils.SetAnimationClipName(character, animationName);
			}

			//face direction
			Vector3 scale = TileViewUtils.GetFacingScale(vel);
			// The facing scale goes on the whole wagon, not only on the crew.
			transform.localScale = scale;
		} catch (Exception ex) {
			Logger.ErrorCh("asset", ErrorCode.ASSET_ERROR, "Error in rocket animation handler for entity " + TileEntity + " : " + ex);
		}
	}
	
	public void OnEntityDestroy() {
		// Friendly worlds get the disappear effect and others the explosion; either is skipped if
		// its prefab is unset, and is placed under this object's parent with its position and
		// rotation.
		if (TileEntity.parentTileMap.ownerWorld.IsFriendlyMode) {
			if (DisappearPrefab) {
				GameObject disappear = (GameObject)Instantiate(DisappearPrefab);
				disappear.transform.parent = transform.parent;
				disappear.transform.position = transform.position;
				disappear.transform.rotation = transform.rotation;
			}
		} else {
			if (ExplosionPrefab) {
				GameObject explode = (GameObject)Instantiate (ExplosionPrefab);
				explode.transform.parent = transform.parent;
				explode.transform.position = transform.position;
				explode.transform.rotation = transform.rotation;
			}
		}
	}
}
