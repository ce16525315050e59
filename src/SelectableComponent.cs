/*
 * Passes mouse input on a selectable world entity to the world editor and shows the selection and
 * move feedback for it. Press, drag and click callbacks go to WorldView.current.Editor only while
 * CanProcessWorldUiInteraction is true; release is always passed on. OnSelected sets the flags and
 * clears _wasMultiSelected, so it has to run before OnMultiSelected or the multi-select state is
 * lost. Single selection builds a selectionEffect object holding a circle and four arrows, plus
 * radius overlays. The move callbacks then swap tints until OnDeselected tears the effects down,
 * unless the radius is forced to stay.
 */
using UnityEngine;
using Holoville.HOTween;

public class SelectableComponent : BaseWorldComponent
{
    public bool						IsMovable;
	/// <summary>
	/// Local position captured when a move starts; it is only set in OnStartedMoving.
	/// </summary>
	public Vector3					MoveStartPosition{ get; private set; }

    bool							_selected;
	/// <summary>
	/// Set by OnMultiSelected and cleared by OnSelected; the move callbacks read it to choose
	/// between the lasting green/red DoTint and a flat SetTint.
	/// </summary>
	bool							_wasMultiSelected;

    /// <summary>
    /// Parent of the selection circle and the arrows, so destroying it also removes both.
    /// </summary>
    GameObject 						selectionEffect;
    GameObject 						selectionCircle;
	GameObject 						radiusEffect;
	GameObject 						minRadiusEffect;

    /// <summary>
    /// While true, RemoveRadius does nothing, so deselection leaves the radius overlays up until
    /// ForceHideRadius.
    /// </summary>
    bool							forceShowingRadius	= false;
    /// <summary>
    /// Time.time of the previous button-style click, used to detect double clicks.
    /// </summary>
    float							lastClickTime;

    public void OnMouseDown() 
    {
        if(WorldView.current.CanProcessWorldUiInteraction == true)
        {
            WorldView.current.Editor.ItemOnMouseDown(this);
        }
    }

    public void OnMouseDrag() 
    {
        if(WorldView.current.CanProcessWorldUiInteraction == true)
        {
            WorldView.current.Editor.ItemOnMouseDrag(this);
        }
    }

    /// <summary>
    /// Not gated by CanProcessWorldUiInteraction, so the editor always gets the release even when
    /// the press or drag was ignored.
    /// </summary>
    public void OnMouseUp()
    {
        WorldView.current.Editor.ItemOnMouseUp(this);
    }

    void OnMouseUpAsButton()
    {
        if(WorldView.current.CanProcessWorldUiInteraction == true)
        {
            float clickTime = Time.time;

            // A second click within 0.3 s counts as a double click: a previous click at 5.0 and
            // this one at 5.25 gives 5.0 >= 4.95, so ItemOnDoubleClicked runs instead of the
            // single-click handler.
            if(lastClickTime >= (clickTime - 0.3f))
            {
                lastClickTime = -1f;
                WorldView.current.Editor.ItemOnDoubleClicked(this);
            }
            else
            {
                WorldView.current.Editor.ItemOnMouseUpAsButton(this);
            }
            // Runs on both branches, so every click records its time for the next comparison.
            lastClickTime = clickTime;
        }
    }

    void OnDestroy()
    {
        // Kills any running bounce tween so it does not keep animating transforms of a destroyed
        // entity.
        if(sequence != null)
        {
            sequence.Kill();
            sequence = null;
        }

		HideSelectionEffect();
		
		if(radiusEffect)
			GameObject.Destroy(radiusEffect);
		
		if(minRadiusEffect)
			GameObject.Destroy(minRadiusEffect);
    }

    public bool selected
    {
        get
        {
            return _selected;
        }
    }

	/// <summary>
	/// Event handler when the building/unit is selected in multiselection mode.
	/// The method assumes that 'SetSelected' was called first.
	/// </summary>
	public void OnMultiSelected()
	{
		// Drops the circle and arrows; in multi-selection the only per-entity feedback is the
		// tint.
		_wasMultiSelected	= true;
		
		HideSelectionCircle();
		HideSelectionEffect();

		// I want the tilt to remain forever.
		TileEntityViewComponent.DoTint(Color.green,0.75f, 0.2f, 0.75f, int.MaxValue);
	}

	public void OnSingleSelected()
	{
		DoBounceAnimation();		
        // Holder for the circle and arrows; AddArrrow needs it to exist, so it is created before
        // the arrows.
        selectionEffect = new GameObject("selectionEffect");
        TileViewUtils.MoveToParentZero(selectionEffect, transform);

		TilePosition tilesize = TileEntity.GetTileSize();

        selectionCircle = (GameObject)Instantiate(ResourcesCache.Load("entities/overlays/building_selected"));
        TileViewUtils.MoveToParentZero(selectionCircle, selectionEffect.transform);

        // The circle scales with tile width, e.g. a 3-tile-wide building gives 0.99.
        selectionCircle.transform.localScale = Vector3.one * (float)(tilesize.x * 0.33);

		var buildingTemplate = TileEntity.template as BuildingTemplate;
		if(buildingTemplate != null)
		{
			// The sound event name is the template's sound prefix followed by "_select".
			SoundEngine.PostEvent(buildingTemplate.GetSoundPrefix() +"_select");
		}
		
		// Show the radius.
		if(buildingTemplate != null)
		{
			ShowRadius();

			// Check to send the unit home to congratulate the player.
			if(buildingTemplate.campSpaceGiven > 0 && TileEntity != null && TileEntity.parentTileMap != null)
			{
				// Special camp holiday logic - tell idle units to conga dance.
				bool congaDance	= false;
				
				// Skipped on low-performance devices. The count argument grows with level: level 3
				// passes 10 + 15 = 25.
				if(buildingTemplate.HasTag(EntityTemplateTags.xmastree) && !PandaDevice.IsLowPerformance)
					congaDance	= TileEntity.parentTileMap.TellUnitsPostedOnCampToConga(TileEntity, 10 + (5 * buildingTemplate.level), GameManager.instance.IsChristmasDay());
				
				// Celebrate is the fallback whenever the conga call was not made or returned
				// false.
				if(congaDance == false)
					TileEntity.parentTileMap.TellUnitsPostedOnCampToCelebrate(TileEntity);
			}
		}
		
		// Obstacles can't be moved so don't show the arrows.
		if(TileEntity.entityType != EntityType.EntityType_Obstacle)
		{
			// Arrows sit half the footprint away from the centre on each side, e.g. a 4x4 entity
			// puts them at ±2 on x or z, turned 0/90/180/270 degrees around Y.
			float moveOffsetX	= tilesize.x * 0.5f;
			float moveOffsetY	= tilesize.y * 0.5f;
			
			Vector3 move		= Vector3.zero;
			
			// north
			move.x				= 0;
			move.z				= moveOffsetY;
			AddArrrow(move, 0);
			
			// east
			move.x				= moveOffsetX;
			move.z				= 0f;
			AddArrrow(move, 90);
			
			// south
			move.x				= 0;
			move.z				= -moveOffsetY;
			AddArrrow(move, 180);
			
			// west
			move.x				= -moveOffsetX;
			move.z				= 0;
			AddArrrow(move, 270);
		}
	}

	public void OnSelected()
	{
        _selected				= true;
        _wasMultiSelected		= false;
	}

    /// <summary>
    /// True when the structure allows visiting info, or when the owning world is in Canvas mode.
    /// Without a TileEntity it stays false.
    /// </summary>
    bool CanShowInfo()
    {
        bool show				= false;

        if(TileEntity != null)
        {
            // Show info if it's part of a village we are currently visiting.
            StructureTileEntityComponent structureComponent = TileEntity.StructureComponent;

            if(structureComponent != null)
                show = structureComponent.CanShowVisitingInfo();

            // We allow them to see the radius when they are at home
            if(!show && TileEntity.parentTileMap != null && TileEntity.parentTileMap.ownerWorld != null && TileEntity.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
                show = true;
        }

        return show;
    }

	/// <summary>
	/// Parents the overlay to this entity, offsets it 15 units along local forward and resets its
	/// world rotation. Scale is radius times multiplier, e.g. 9 tiles × 0.66667 ≈ 6.
	/// </summary>
	GameObject CreateRadius(float tileRadius, string overlayName, float scaleMulti)
	{
        var radiusEffect	= (GameObject)(Instantiate(ResourcesCache.Load("entities/overlays/" + overlayName)));
		var t				= radiusEffect.transform;
		t.parent			= transform;
		t.localPosition		= Vector3.forward * 15f;
		t.rotation			= Quaternion.identity;
		
		t.localScale		= Vector3.one * tileRadius * scaleMulti;
		
		return radiusEffect;
	}

    /// <summary>
    /// Does nothing when selectionEffect is null. Each arrow is a "gridarrow" sprite under
    /// selectionEffect, tilted 90° on X, turned by angle around Y, then pushed 10 units along the
    /// camera's view direction.
    /// </summary>
    void AddArrrow(Vector3 pos, float angle)
    {
        if(selectionEffect != null)
        {
            var arrow       	= new GameObject() as GameObject;
            TileViewUtils.AddTileSpriteComponents(arrow, SpritesLibrary.spritesCollection, "gridarrow");

            var t           	= arrow.transform;
            t.parent        	= selectionEffect.transform;
            t.rotation      	= Quaternion.Euler(90, angle, 0);
            t.localPosition 	= pos;

            TileViewUtils.PushAwayFromCamera(arrow, 10f, WorldView.current.Camera);
        }
    }

    public void OnReselected()
    {
        DoBounceAnimation();
    }

    /// <summary>
    /// One sequence reference shared by every bounce.
    /// </summary>
    Sequence 					sequence;
    /// <summary>
    /// Scales each base animation to 1.2 over 0.2 s, then back to 1 over 0.3 s, both with
    /// EaseOutBack.
    /// </summary>
    public void DoBounceAnimation()
    {
        float normalScale		= 1f;
        float bounceScale		= normalScale * 1.2f;

        foreach (var animator in TileEntityViewComponent.BaseAnimations)
        {
            var obj				= animator.transform;
			
			// An unfinished bounce is jumped to its end (scale 1) and killed before a new one
			// starts, so quick reselects never stack the 1.2 scale.
			if(sequence != null && sequence.isComplete == false)
			{
				sequence.Complete();
				sequence.Kill();
			}
			
            sequence			= new Sequence();
			sequence.Append(HOTween.To(obj, 0.2f, new TweenParms().Prop("localScale", new Vector3(bounceScale, bounceScale, bounceScale)).Ease(EaseType.EaseOutBack) ) );
			sequence.Append(HOTween.To(obj, 0.3f, new TweenParms().Prop("localScale", new Vector3(normalScale, normalScale, normalScale)).Ease(EaseType.EaseOutBack) ) );

			sequence.Play();
        }
    }

	/// <summary>
	/// Clears the selected flag, removes the effects and the non-forced radius, and destroys
	/// placeholder entities.
	/// </summary>
	public void OnDeselected()
	{
		_selected			= false;
		
		// The white reset only runs when no live circle remains, as after OnMultiSelected replaced
		// it with the lasting tint.
		if(!selectionCircle)
			TileEntityViewComponent.DoTint(Color.white, 0.01f, 0.01f, 0.01f, 1);

		HideSelectionEffect();
        RemoveRadius();

		// A placeholder only exists while selected, so deselecting removes it at once.
		if(TileEntity.IsPlaceholder())
		{
			TileEntity.ImmediateDestroy();
		}
	}

    void HideSelectionEffect()
    {
        if(selectionEffect)
        {
            Destroy(selectionEffect);
            selectionEffect = null;
        }
    }

    public void HideSelectionCircle()
    {
        if(selectionCircle)
        {
            Destroy(selectionCircle);
            selectionCircle = null;
        }
    }

    /// <summary>
    /// Stops the view from syncing its position from the entity so dragging can move the transform,
    /// and hides the circle and arrows for the drag.
    /// </summary>
    public void OnStartedMoving()
    {
		MoveStartPosition	= transform.localPosition;
		
		TileEntityViewComponent.updatePosition = false;
        HideSelectionEffect();
    }

    /// <summary>
    /// The move callbacks recolour both the entity and its ground for valid, replaceable or invalid
    /// spots.
    /// </summary>
    public void OnMoveValid()
    {
		if(_wasMultiSelected)
		{
			// I want the tilt to remain forever.
			TileEntityViewComponent.DoTint(Color.green, 0.75f, 0.2f, 0.75f, int.MaxValue);
		}
		else
		{
			var validColor		= GetValidColor();
			TileEntityViewComponent.SetTint(validColor);
			TileEntityViewComponent.SetGroundTint(validColor);
		}
    }

    public void OnMoveReplaceable()
    {
        // Yellow at 70% alpha.
        var col					= new Color(1.0f, 1.0f, 0.2f, 0.7f);
        TileEntityViewComponent.SetTint(col);
        TileEntityViewComponent.SetGroundTint(col);
    }

    /// <summary>
    /// Placeholders stay at 40% alpha even on valid spots; other entities get plain white.
    /// </summary>
    Color GetValidColor()
    {
        // Placeholders are shown semi transparent, as a preview of what the building will look like
        if(TileEntity != null && TileEntity.IsPlaceholder())
            return new Color(1f, 1f, 1f, 0.4f);
        else
            return Color.white;
    }

    Color GetInvalidColor()
    {
        return new Color(1f, 1f, 1f, 0.3f);			
    }

    public void OnMoveInvalid()
    {
		if(_wasMultiSelected)
		{
			// I want the tilt to remain forever.
			TileEntityViewComponent.DoTint(Color.red, 0.75f, 0.2f, 0.75f, int.MaxValue);
		}
		else
		{
			TileEntityViewComponent.SetTint(GetInvalidColor());
			TileEntityViewComponent.SetGroundTint(GetInvalidColor());
		}
    }

    /// <summary>
    /// Turns position syncing back on and resets both tints to white.
    /// </summary>
    public void OnEndedMoving()
    {
        TileEntityViewComponent.updatePosition = true;
        TileEntityViewComponent.SetTint(Color.white);
        TileEntityViewComponent.SetGroundTint(Color.white);
    }

	/// <summary>
	/// Spawns an overlay that is not parented to this entity, scaled like the selection circle and
	/// pushed 2 units along the camera's view. Nothing here destroys it.
	/// </summary>
	public void DoMovedEffect()
	{
		var moveEffect			= (GameObject)(Instantiate(ResourcesCache.Load("entities/overlays/building_moved")));
		var tilesize			= TileEntity.GetTileSize();
		moveEffect.transform.localScale = Vector3.one * (float)(tilesize.x * 0.33);
		moveEffect.transform.position	= transform.localPosition;
		moveEffect.transform.rotation	= Quaternion.identity;
		
        TileViewUtils.PushAwayFromCamera(moveEffect, 2f, WorldView.current.Camera);
	}

    /// <summary>
    /// Sets the flag before ShowRadius so a later deselect keeps the overlays.
    /// </summary>
    public void ForceShowRadius()
    {
        forceShowingRadius = true;
        ShowRadius();
    }

    public void ForceHideRadius()
    {
        forceShowingRadius = false;
        RemoveRadius();
    }

    /// <summary>
    /// Only building templates get radius overlays. Each overlay is created only while its field is
    /// null, so repeated calls never duplicate it.
    /// </summary>
    void ShowRadius()
    {
		var buildingTemplate = TileEntity.template as BuildingTemplate;
		if(buildingTemplate != null)
		{
	        float tileRadius	= TileEntity.Parameters.attackRangeTiles;
	        float minTileRadius	= TileEntity.Parameters.minAttackRangeTiles;

	        // Traps with splash damage show the splash radius instead of the attack range.
	        if(TileEntity.GetEntityType() == EntityType.EntityType_Trap && buildingTemplate.splashDamageTiles > 0)
	            tileRadius		= buildingTemplate.splashDamageTiles;

	        if(tileRadius > 0 && CanShowInfo() && radiusEffect == null)
	        {
			    const string EFFECT_NAME 	= "building_radius";
				const float EFFECT_TILE_MAX	= 0.66667f;
				radiusEffect				= CreateRadius(tileRadius, EFFECT_NAME, EFFECT_TILE_MAX);
	        }

	        // Unlike the main radius, the minimum radius has no Canvas-mode fallback; it needs the
	        // structure's visiting-info check.
	        if(minTileRadius > 0 && TileEntity.StructureComponent.CanShowVisitingInfo() && minRadiusEffect == null)
	        {
			    const string EFFECT_NAME 	= "building_min_radius";
			    const float EFFECT_TILE_MAX	= 0.75f;
				minRadiusEffect				= CreateRadius(minTileRadius, EFFECT_NAME, EFFECT_TILE_MAX);
			}
		}
    }

    void RemoveRadius()
    {
        if(!forceShowingRadius)
        {
            if(radiusEffect)
            {
                Destroy(radiusEffect);
                radiusEffect = null;
            }

            if(minRadiusEffect)
            {
                Destroy(minRadiusEffect);
                minRadiusEffect = null;
            }
        }
    }
};
