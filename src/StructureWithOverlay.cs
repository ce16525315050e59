/*
 * Sets up a structure's overlay visuals from entity parameters. Up to two animated overlays and
 * three static overlay sprites take sprite names by position from the parameters' overlay list,
 * and any slot with no matching name is hidden. A shader found by name is applied to each assigned
 * overlay through a copied material. When the tile entity carries a transported troop, a coroutine
 * loops that troop through idle and action clips. Start runs the setup once, using the tile
 * entity's own parameters.
 */
using UnityEngine;
using Pathfinding;
using System.Collections;
using System.Collections.Generic;

public class StructureWithOverlay : BaseWorldComponent {

	public tk2dSpriteAnimator Overlay;
	public tk2dSpriteAnimator Overlay2;

	public tk2dSprite OverlaySprite;
	public tk2dSprite OverlaySprite2;
	public tk2dSprite OverlaySprite3;

	public tk2dSpriteAnimator TransportedUnit;
    /// <summary>
    /// Set when the first transported troop targets allies; once set, the coroutine plays the cast
    /// clip instead of the attack clip.
    /// </summary>
    private bool healer = false;

    void Start()
    {
        if (TileEntity != null)
        {
            // Passes the literal "none" as the shader name, unlike the template overload, which
            // derives the name from the template's tags.
            PrepareForPortrait(this.TileEntity.Parameters, "none");
        }
    }

    /// <summary>
    /// Builds defence-owned parameters from the bare template and resolves the shader name from its
    /// tags before running the full setup.
    /// </summary>
    public void PrepareForPortrait(EntityTemplate template) {
		string shaderName = ShaderTagsHandler.GetShaderName(template);
		PrepareForPortrait(EntityParameters.Create(template, OwnerType.Owner_Defence, null), shaderName);
	}

    public void PrepareForPortrait(EntityParameters parameters, string shaderName = "none")
    {
        // Null parameters leave every overlay and the transported unit exactly as they are.
        if (parameters != null)
        {
            Shader sh = Shader.Find(shaderName);

            EntityTemplate template = parameters.template;
            // Slots map by index: with two names, Overlay and OverlaySprite get sprites[0],
            // Overlay2 and OverlaySprite2 get sprites[1], and OverlaySprite3 is hidden.
            string[] sprites = parameters.GetOverlaySprites();

            // apply sprites
            if (Overlay)
            {
                if (sprites.Length >= 1)
                {
                    Overlay.Library = SpritesLibrary.animationsCollection;
                    TileViewUtils.SetAnimationClipName(Overlay, sprites[0], true);
                }
                else
                {
                    Overlay.gameObject.SetActive(false);
                }
                // The shader is applied even when the slot was just hidden.
                ApplyShader(sh, Overlay);
            }

            if (OverlaySprite)
            {
                if (sprites.Length >= 1)
                {
                    OverlaySprite.SetSprite(SpritesLibrary.spritesCollection, sprites[0]);
                }
                else
                {
                    OverlaySprite.gameObject.SetActive(false);
                }
                ApplyShader(sh, OverlaySprite);
            }

            if (Overlay2)
            {
                if (sprites.Length >= 2)
                {
                    Overlay2.Library = SpritesLibrary.animationsCollection;
                    TileViewUtils.SetAnimationClipName(Overlay2, sprites[1], true);
                }
                else
                {
                    Overlay2.gameObject.SetActive(false);
                }
                ApplyShader(sh, Overlay2);
            }

            if (OverlaySprite2)
            {
                if (sprites.Length >= 2)
                {
                    OverlaySprite2.SetSprite(SpritesLibrary.spritesCollection, sprites[1]);
                }
                else
                {
                    OverlaySprite2.gameObject.SetActive(false);
                }
                ApplyShader(sh, OverlaySprite2);
            }

            if (OverlaySprite3)
            {
                if (sprites.Length >= 3)
                {
                    OverlaySprite3.SetSprite(SpritesLibrary.spritesCollection, sprites[2]);
                }
                else
                {
                    OverlaySprite3.gameObject.SetActive(false);
                }
                ApplyShader(sh, OverlaySprite3);
            }

            if (TransportedUnit)
            {
                // Reads the transported troop from the component's TileEntity rather than the
                // parameters argument, so a template-only portrait without a tile entity always
                // hides the unit.
                if (TileEntity == null || TileEntity.Parameters == null || 
                    (string.IsNullOrEmpty(TileEntity.Parameters.TransportedTroopId)) ||
                    (template.HasTag(EntityTemplateTags.dontShowTransportedTroopOnCanvas)))
                {
                    TransportedUnit.gameObject.SetActive(false);
                }
                else
                {
                    // The id field may hold several comma-separated troops, but only the first one
                    // is displayed.
                    string[] troopIds = StringUtils.SplitByComma(TileEntity.Parameters.TransportedTroopId);
                    var troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(troopIds[0], true);
                    if (troopTemplate != null)
                    {
                        if (troopTemplate.targetPref == "Ally")
                        {
                            this.healer = true;
                        }

                        StartCoroutine(AnimateTransportedUnit(troopTemplate.baseSprite));
                    }
                    else
                    {
                        TransportedUnit.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    void ApplyShader(Shader shader, Component component)
    {
        if (shader != null)
        {
            // A new material copied from the current one is created only when the shader actually
            // differs, so repeated calls with the same shader create no further copies.
            if (component.GetComponent<Renderer>().material.shader != shader)
            {
                Material finalMaterial = new Material(component.GetComponent<Renderer>().material);
                finalMaterial.shader = shader;
                component.GetComponent<Renderer>().material = finalMaterial;
            }
        }
    }

    IEnumerator AnimateTransportedUnit(string baseSprite)
    {
        // Chosen once per coroutine, between 5 and 7 seconds, and reused for every idle phase.
        var idleTime = NonBattleRandomGenerator.GetInstance().Range(5f, 7f);
        // Loops until the coroutine is stopped, which Unity does when this object is disabled or
        // destroyed.
        while (true)
        {
            TileViewUtils.SetAnimationClipName(TransportedUnit, $"{baseSprite}_idle_f", true);
            yield return new WaitForSeconds(idleTime);
            if (healer)
            {
                TileViewUtils.SetAnimationClipName(TransportedUnit, $"{baseSprite}_cast_f", true);
            }
            else
            {
                TileViewUtils.SetAnimationClipName(TransportedUnit, $"{baseSprite}_attack1_f", true);
            }

            float seconds = 0f;
            var clip = TransportedUnit.CurrentClip;
            if (clip != null)
            {
                // The wait equals the length of the action clip, e.g. 12 frames at fps 8 gives 1.5
                // seconds; with no current clip the wait is zero.
                seconds = clip.frames.Length / clip.fps;
            }

            yield return new WaitForSeconds(seconds);

            var scale = TransportedUnit.Sprite.scale;
            // Integer Random.Range(0, 2) returns 0 or 1, so each cycle the unit faces left or
            // right with even odds.
            scale.x = UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
            TransportedUnit.Sprite.scale = scale;
        }
    }
}
