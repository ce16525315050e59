/*
 * Drives a storage building's fill display from its resource amount. Start pauses the base
 * animations, picks liquid or solid storage, wires the overlay animator and subscribes to amount
 * changes. Each change recomputes a fill frame from 0 to 3 and applies it to the overlay clip, the
 * base animations and an optional sparkle height. PrepareForPortrait applies the full frame
 * straight from a template, with no entity.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

public class ResourceAnimationView : BaseWorldComponent {
	public bool OverlayTiltControlled;
	public Transform LevelledSparkle;
	public float SparkleTiltAmount;
	float SparkleTileStart;

	tk2dSpriteAnimator overlayAnimation;
	TileEntity entity;

	ResourceTypes resourceType;

	string overlaySpriteName;
	
	/// <summary>
	/// -1 matches no frame, so the first UpdateAnimationState always applies one.
	/// </summary>
	int stateFrame=-1;
		
	public virtual void Start() {
		TileEntityViewComponent.BaseAnimations.ForEach(baseAni => baseAni.Pause());
		if (LevelledSparkle) {
			SparkleTileStart = LevelledSparkle.localPosition.y;
		}
		
		entity = TileEntity;
		if (entity != null) {
			entity.OnResourceAmountChanged += EntityOnOnResourceAmountChanged;
			
			// A building with any liquid capacity shows liquid; every other building shows solid.
			if (entity.GetResourceCap(ResourceTypes.Liquid) > 0) {
				resourceType = ResourceTypes.Liquid;
			} else {
				resourceType = ResourceTypes.Solid;
			}
			
			SetUpVisuals(entity.template);
			
			UpdateAnimationState();
		}
	}

	public void PrepareForPortrait(EntityTemplate template) {
		SetUpVisuals(template);
		SetResourceFrame(3, 1);
	}

	void SetUpVisuals(EntityTemplate template) {
		string[] overlaySprites = template.GetOverlaySprites();
		if(overlaySprites.Length > 0) {
			overlaySpriteName = overlaySprites[0];
			float overlaySpriteOffset = 0;
			// The offset is read from the second overlay entry only when tilt control is on;
			// otherwise the overlay stays where it is.
			if (OverlayTiltControlled && overlaySprites.Length > 1) {
				overlaySpriteOffset = float.Parse(overlaySprites[1]);
			}
			overlaySpriteOffset /= 69f;
			
			foreach (var overlayObject in TileEntityViewComponent.Overlays) {
				tk2dSpriteAnimator overlayAnimationCandidate = overlayObject.GetComponent<tk2dSpriteAnimator>();
				if (overlayAnimationCandidate) {
					overlayAnimation = overlayAnimationCandidate;
					overlayAnimation.Library = SpritesLibrary.animationsCollection;
					overlayAnimation.transform.Translate(new Vector3(0, overlaySpriteOffset, 0),Space.World);
					break;
				}
			}
		}
		else {
			// With no overlay sprite the overlay objects are destroyed and overlayAnimation stays
			// null, which SetResourceFrame checks for.
			TileEntityViewComponent.Overlays.ForEach(Destroy);
		}
	}

	void OnDestroy() {
		if (entity != null) {
			entity.OnResourceAmountChanged -= EntityOnOnResourceAmountChanged;
		}
	}

	void EntityOnOnResourceAmountChanged(TileEntity entity, Cost cost) {
		if (entity.IsResourceStorage(cost.resource) && cost.amount > 0 && !WorldView.current.PausedRendering) {
			StructureViewComponent sc = GetComponent<StructureViewComponent>();
			sc.DoResourceSpringEffect(cost, "store");	
		}
		UpdateAnimationState();
	}
	
	void UpdateAnimationState() {
		int amount = entity.GetResourceAmountForDisplay(resourceType);
		int resourceCap = entity.GetResourceCapForDisplay(resourceType);
		int frame = 3;
		// Quarters map to frames: 30 of 100 gives 0.3, which is above .25 but not above .5, so
		// frame 1; anything over .75 keeps frame 3.
		float percent = (float)amount / (float)resourceCap;
		if (percent <= .25f) {
			frame = 0;
		} else if (percent <= .5f) {
			frame = 1;
		} else if (percent <= .75f) {
			frame = 2;
		}
		if (stateFrame != frame) {
			stateFrame = frame;
			SetResourceFrame(frame, percent);
		}
	}
	
	protected virtual void SetResourceFrame (int frame, float percent) {
		if (overlayAnimation != null) {
			TileViewUtils.SetAnimationClipName(overlayAnimation, overlaySpriteName + "_" + frame);
		}
		TileEntityViewComponent.BaseAnimations.ForEach(baseAni => baseAni.SetFrame(frame));
		if (LevelledSparkle) {
			var pos = LevelledSparkle.localPosition;
			// The sparkle moves a third of SparkleTiltAmount per frame around its start height,
			// which frame 1 keeps: frame 0 sits a third below it, frame 3 two thirds above.
			pos.y = SparkleTileStart + (SparkleTiltAmount * ((frame - 1f) / 3f));
			LevelledSparkle.localPosition = pos;
		}
	}
}
