/*
 * Drives a trap that slides up out of the ground and back down, with visibility tracked by the
 * hidden flag. Animated shows and hides swap in a masking material whose cutoff LateUpdate moves
 * with the slide. Once the clip stops, LateUpdate restores the original material or, after an
 * attack reveal, chains the hide. UpdateState maps entity state changes to instant or animated
 * shows and hides; selection shows the trap, and deselection hides it unless it needs a refill.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BunkerView : TrapViewComponent
{
    public tk2dSprite SlidingSprite;
    public tk2dSprite GrassSprite;

    public float CutOffOffset;
    public float CutOffScale;
    public float ShownY;
    public float HiddenY;

    public string ShowAnimationName = "BunkerOut";
    public string HideAnimationName = "BunkerIn";
    /// <summary>
    /// Starts at Walking so that the first UpdateState with any other entity state counts as a
    /// change.
    /// </summary>
    private TileEntityStateType state = TileEntityStateType.TileEntityState_Walking;

    private Transform BaseTransform;

    Material originalMat;
    Material maskingMat;

    private bool hidden;

    public override void Start()
    {
        BaseTransform = TileEntityViewComponent.BaseAnimation.transform;
        
        base.Start();

        if (WorldView.current) { 
            WorldView.current.Background.OnChanged += HandleOnBackgroundChanged;
        }

        HandleOnBackgroundChanged();

        if (entity == null)
        {
            // init to final state in editor.
            GetComponent<Animation>().Play(ShowAnimationName);
        }
        else {
            // Outside canvas mode and friend visits, the whole bunker, ground sprite included,
            // starts hidden.
            if (!entity.parentTileMap.ownerWorld.IsCanvasModeOrFriendVisit) {
                hidden = true;
                SetVisible(false);
            }
        }
    }

    void HandleOnBackgroundChanged()
    {
        if (GrassSprite && WorldView.current)
        {
            GrassSprite.color = WorldView.current.Background.Color;
        }
    }

    /// <summary>
    /// Set while the bunker is shown for a refill, so the next state change hides it with an
    /// animation instead of instantly.
    /// </summary>
    bool wasRefilNeeded = false;
    /// <summary>
    /// Set when an attack reveal is played, so LateUpdate starts the hide clip as soon as the show
    /// clip ends.
    /// </summary>
    bool shouldHideAfterShow = false;

    void LateUpdate ()
    {
        // A live masking material means a show or hide was animated. Once the clip stops, the code
        // either chains the hide or restores the original material, destroys the copy and leaves
        // the sliding sprite active only if it is shown.
        if(maskingMat != null && !GetComponent<Animation>().isPlaying)
        {
            if (shouldHideAfterShow) {
                shouldHideAfterShow = false;
                HideAnimated();
            } else {
                SlidingSprite.GetComponent<Renderer>().material = originalMat;
                Destroy(maskingMat);
                maskingMat = null;
                SlidingSprite.gameObject.SetActive(!hidden);
            }
        }

        if(maskingMat != null)
        {
            // modify the alpha mask such that it cuts off the "below dirt" part of the texture

            
            Vector2 start = SlidingSprite.CurrentSprite.uvs[0];
            Vector2 end = SlidingSprite.CurrentSprite.uvs[3];
            Vector2 average = Vector2.Lerp(start, end, 0.5f);

            // The cutoff point is halfway between the sprite's first and fourth UV corners, raised
            // by CutOffOffset plus the slide height times CutOffScale, so the masked part follows
            // the slide as it moves.
            float scaling = BaseTransform.localPosition.y * CutOffScale;
            
            maskingMat.SetVector("AlphaCoord", new Vector4(average.x, average.y + CutOffOffset + scaling, 1, 1));
        }
    }
    void OnDestroy()
    {
        if (WorldView.current)
        {
            WorldView.current.Background.OnChanged -= HandleOnBackgroundChanged;
        }
    }

    public void OnSelected()
    {
        // Do animated show
        ShowAnimated();
    }

    public void OnDeselected()
    {
        // Do animated hide
	    if (entity == null || !entity.NeedsTrapRefill()) // check our state to see whether we need refilling
	        HideAnimated();
    }

    public override void UpdateState()
    {
		if (state != entity.State) {
			state = entity.State;
			
			if (state == TileEntityStateType.TileEntityState_Active || state == TileEntityStateType.TileEntityState_Attacking) {
				SetVisible (true);
				shouldHideAfterShow = true;
				ShowAnimated (); // animated show only for explosions
			} else if (entity.NeedsTrapRefill () && entity.parentTileMap.ownerWorld.IsCanvasModeOrFriendVisit) {
				state = TileEntityStateType.TileEntityState_Dying; // fake what we're actually doing with this dying state for now
				wasRefilNeeded = true;
				ShowInstant ();
			} else if (wasRefilNeeded) {
				wasRefilNeeded = false;
				HideAnimated ();
			} else {
				HideInstant ();
			}
		}
    }

    void SetVisible(bool visible)
    {
        spriteAnimation.gameObject.SetActive(visible);
        var structureComp = GetComponent<StructureWithOverlay>();
        if(structureComp.OverlaySprite) structureComp.OverlaySprite.gameObject.SetActive(visible);
        if(structureComp.OverlaySprite2) structureComp.OverlaySprite2.gameObject.SetActive(visible);
        if(structureComp.OverlaySprite3) structureComp.OverlaySprite3.gameObject.SetActive(visible);
        TileEntityViewComponent.GroundSprite.gameObject.SetActive(visible);
    }

    /// <summary>
    /// Actually do the show animation
    /// </summary>
    public void ShowAnimated()
    {
        if (!hidden)
            return; // already shown

        hidden = false;

        SlidingSprite.gameObject.SetActive(true);

        SetUpMaskingMat();
        GetComponent<Animation>().Play(ShowAnimationName);
    }

    public void ShowInstant()
    {
        if (!hidden)
            return; // already shown

        hidden = false;

        SlidingSprite.gameObject.SetActive(true);

        // Stopping the clip and setting the height directly jumps the slide to its end position
        // instead of animating it.
        GetComponent<Animation>().Stop();
        SetSlidePosition(ShownY);
    }

    /// <summary>
    /// Actually do the hide animation
    /// </summary>
    public void HideAnimated()
    {
        if (hidden)
            return; // already hidden

        hidden = true;

        SetUpMaskingMat();
        GetComponent<Animation>().Play(HideAnimationName);
    }

    public void HideInstant()
    {
        if (hidden)
            return; // already hidden

        hidden = true;

        SlidingSprite.gameObject.SetActive(false);
        
        GetComponent<Animation>().Stop();
        SetSlidePosition(HiddenY);
    }

    void SetSlidePosition(float y) {
        Vector3 pos = BaseTransform.localPosition;
        pos.y = y;
        BaseTransform.localPosition = pos;
    }

    void SetUpMaskingMat()
    {
        // Returning early keeps originalMat pointing at the sprite's own material rather than at
        // an existing masking copy.
        if (maskingMat != null)
            return; // already set up

        originalMat = SlidingSprite.GetComponent<Renderer>().material;

        // create new material with moving corner shader
        maskingMat = new Material(originalMat);
        // The copy keeps the original's properties but renders with BunkerShader, whose AlphaCoord
        // is updated by LateUpdate each frame.
        maskingMat.shader = Shader.Find("BunkerShader");
        maskingMat.SetFloat("AlphaCornerRatio", 0.75f);

        SlidingSprite.GetComponent<Renderer>().material = maskingMat;
    }
}
