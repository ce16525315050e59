/*
 * Shows an image named by a path, either as an atlas sprite through InternalUISprite or as a
 * dynamically loaded texture through InternalTexture2d. Whichever child is not used is hidden.
 * SetPath first resolves "buildingTemplate/" paths to building templates. Troop templates turn
 * into image paths, and building templates use their UI image or a rendered texture. DoAwake must
 * configure the children before drawing, so Draw and SetTexture call it when Awake has not yet
 * run. The texture child reports through OnReapplied, and the image is then sized by sizeMode
 * against either the screen or the Width and Height fields.
 */
using UnityEngine;
using System.IO;

[ExecuteInEditMode]
public class UIImageWithPathSymbol : SymbolDefinition
{
    /// <summary>
    /// Chooses how SetSize scales the image: against the root UI's render size, or against the
    /// Width and Height fields for NORMAL and FIT_SCALED_TO_FILL.
    /// </summary>
    public enum SizeMode { NORMAL, FIT_SCREEN_WIDTH, FIT_SCREEN_HEIGHT, FIT_SCREEN_PRESERVE_ASPECT, FILL_SCREEN_PRESERVE_ASPECT, FIT_SCALED_TO_FILL, FILL_SCREEN_PRESERVE_ASPECT_LEFT_ALIGNED };

    public UILayeringPad Layer = UILayeringPad.Middle;

    public int Width;
    public int Height;
    public bool NoAlpha;

    GameObject loadIndicator;

    public SizeMode sizeMode;
    public UISprite InternalUISprite;
    public UIDynamicTexture InternalTexture2d;

    public string Path;
    /// <summary>
    /// Last drawn path; Draw does nothing while Path equals it.
    /// </summary>
    string _drawnPath;

    /// <summary>
    /// Makes DoAwake run once, whether from Awake or from an earlier SetPath or SetTexture call.
    /// </summary>
    bool hasAwoken;

    void Awake()
    {
        DoAwake();
    }

    void DoAwake()
    {
        if (!hasAwoken)
        {
            hasAwoken = true;

            if (InternalTexture2d)
            {
                InternalTexture2d.gameObject.SetActive(false);
                InternalTexture2d.forcePixelPerfectInEditor = false;
                // Lets a texture that finishes loading later, such as a URL download, resize and
                // show itself.
                InternalTexture2d.OnReapplied = OnReappliedTexture;
                // Copied only here, so changing NoAlpha after this has no effect on the child.
                InternalTexture2d.NoAlpha = NoAlpha;
            }

            if (InternalUISprite)
            {
                InternalUISprite.enabled = false;
                InternalUISprite.gameObject.SetActive(false);
            }
        }
    }

    public void Start()
    {
        Load();
    }

    public void Load()
    {
        SetPath(Path);
    }

    public void SetPath(string path)
    {
        const string templatePrefix = "buildingTemplate/";
        // With "buildingTemplate/X", "X" is looked up as a building template; an empty id or a
        // failed lookup falls through and the whole string is used as a plain path.
        if (!string.IsNullOrEmpty(path) && path.StartsWith(templatePrefix))
        {
            string templateId = path.Substring(templatePrefix.Length);
            if (!string.IsNullOrEmpty(templateId))
            {
                EntityTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(templateId, true);
                if (template != null)
                {
                    SetTemplate(template);
                    return;
                }
            }
        }

        Path = path;
        Draw();
    }

    public void SetTexture(Texture tex)
    {
        if (!hasAwoken)
        {
            DoAwake();
        }
        // The shared sentinel keeps Draw from redrawing over the supplied texture.
        _drawnPath = Path = "texture";
        InternalUISprite.gameObject.SetActive(false);
        InternalTexture2d.gameObject.SetActive(true);
        // Passing true lets the texture widget dispose of the texture when it clears.
        InternalTexture2d.SetTexture(tex, true);
    }

    public void SetTemplate(EntityTemplate template, bool useSmall = false)
    {
        // A template that is neither a troop nor a building is ignored, leaving the current image.
        if (template is TroopTemplate)
        {
            SetTroopTemplate(template as TroopTemplate, useSmall);
        }
        else if (template is BuildingTemplate)
        {
            SetStructureTemplate(template as BuildingTemplate, null);
        }
    }

    public void SetTroopTemplate(TroopTemplate troopTemplate, bool useSmall = false)
    {
        if (useSmall)
        {
            SetPath(troopTemplate.uiImageSmall);
        }
        else
        {
            SetPath(troopTemplate.uiImage);
        }
    }

    public void SetStructureTemplate(BuildingTemplate buildingTemplate, EntityVariationTemplateWrapper variation = null, int size = 0)
    {
        if (buildingTemplate != null)
        {
            if (!string.IsNullOrEmpty(buildingTemplate.uiImage))
            {
                SetPath(buildingTemplate.uiImage);
            }
            else
            {
                // A texture is rendered from the building's prefab at the requested size, or at
                // Height when size is 0 or less.
                RenderTexture tex = EntityPrefabTextureMaker.GenerateFor(buildingTemplate, variation, size > 0 ? size : Height);
                if (tex)
                {
                    SetTexture(tex);
                    // The texture child's SetTexture does not raise OnReapplied, so sizing is
                    // triggered here.
                    OnReappliedTexture();
                }
            }
        }
    }

    void Draw()
    {
        if (!hasAwoken)
        {
            DoAwake();
        }

        if (_drawnPath == Path)
        {
            return;
        }
        _drawnPath = Path;

        // An empty path hides both children and stops there.
        if (string.IsNullOrEmpty(Path))
        {
            if (InternalTexture2d)
            {
                InternalTexture2d.gameObject.SetActive(false);
            }
            if (InternalUISprite)
            {
                InternalUISprite.enabled = false;
            }

            return;
        }

        // Dynamically loaded paths use the texture child; all others are looked up in the sprite
        // atlases.
        if (SpritesLibrary.IsDynamicLoadedPath(Path))
        {
            if (InternalUISprite)
            {
                InternalUISprite.enabled = false;
                InternalUISprite.gameObject.SetActive(false);
            }
            if (InternalTexture2d)
            {
                InternalTexture2d.gameObject.SetActive(true);
                InternalTexture2d.SetPath(Path);

                UIUtils.SetLocalZPosition(InternalTexture2d.transform, UILayeringLaw.Shared.GetZ(Layer));
            }

            // If the texture is still downloading, this hides the child until OnReapplied fires
            // with a texture.
            OnReappliedTexture();
        }
        else
        {
            if (InternalTexture2d)
            {
                InternalTexture2d.gameObject.SetActive(false);
            }

            UIAtlasList.ChangeUISpriteByPath(InternalUISprite, Path);
            InternalUISprite.depth = UILayeringLaw.Shared.GetUIWidgetDepth(Layer);
            UIAtlas.Sprite atlasSprite = InternalUISprite.GetAtlasSprite();
            if (atlasSprite != null)
            {
                InternalUISprite.enabled = true;
                InternalUISprite.gameObject.SetActive(true);
                // Atlas sprites are sized from the outer rectangle of their atlas entry.
                float imageWidth = atlasSprite.outer.width;
                float imageHeight = atlasSprite.outer.height;

                SetSize(InternalUISprite.transform, imageWidth, imageHeight);
            }
            else
            {
                InternalUISprite.enabled = false;
                InternalUISprite.gameObject.SetActive(false);
            }
        }
    }

    void OnReappliedTexture()
    {
        if (InternalTexture2d)
        {
            if (InternalTexture2d.mainTexture)
            {
                InternalTexture2d.gameObject.SetActive(true);
                // After MakePixelPerfect the child's localScale holds its pixel size, which serves
                // as the source size.
                float imageWidth = InternalTexture2d.transform.localScale.x;
                float imageHeight = InternalTexture2d.transform.localScale.y;
                SetSize(InternalTexture2d.transform, imageWidth, imageHeight);
            }
            else
            {
                InternalTexture2d.gameObject.SetActive(false);
            }
        }
    }

    private void SetSize(Transform target, float srcWidth, float srcHeight)
    {
        RootUI rootUI = RootUI.FindRootUI();
        Vector2 rootSize;
        if (rootUI)
        {
            rootSize = rootUI.GetRenderPixelSize();
        }
        else
        {
            // Without a RootUI the raw screen size is used.
            rootSize = new Vector2(Screen.width, Screen.height);
        }

        switch (sizeMode)
        {
            case SizeMode.FIT_SCREEN_WIDTH:
                // e.g. a 200x100 source on a 1024-wide root becomes 1024x512.
                target.localScale = new Vector3(rootSize.x, srcHeight * rootSize.x / srcWidth, 1);
                break;
            case SizeMode.FIT_SCREEN_HEIGHT:
                target.localScale = new Vector3(srcWidth * rootSize.y / srcHeight, rootSize.y, 1);
                break;
            case SizeMode.FIT_SCREEN_PRESERVE_ASPECT:
                target.localScale = UIUtils.GetScaledToFit(srcWidth, srcHeight, rootSize.x, rootSize.y, true);
                break;
            case SizeMode.FILL_SCREEN_PRESERVE_ASPECT:
                // This mode ignores srcWidth/srcHeight and keeps the target's current scale
                // aspect; width is the screen width in UIRoot units.
                float scale = rootUI.UIRoot.activeHeight / (float)Screen.height;
                float width = Screen.width * scale;

                float height = target.localScale.y * width / target.localScale.x;
                // When the image would be shorter than activeHeight, height is raised to it and
                // width is scaled by the same factor.
                if (height < rootUI.UIRoot.activeHeight)
                {
                    // e.g. activeHeight 640, screen 1280x720, current scale 200x100: width 1137.8,
                    // height 568.9 < 640, so height becomes 640 and width 1137.8 * 2 / 1.778 =
                    // 1280, keeping the 2:1 aspect.
                    float renderWidth = width / height;
                    height = rootUI.UIRoot.activeHeight;
                    float renderForcedWidth = width / height;

                    width *= renderWidth / renderForcedWidth;
                }

                target.localScale = new Vector3(width, height, 1);
                break;
            case SizeMode.FILL_SCREEN_PRESERVE_ASPECT_LEFT_ALIGNED:
                Vector2 scaledSize = UIUtils.GetScaledToFill(srcWidth, srcHeight, rootSize.x, rootSize.y, true);
                target.localScale = scaledSize;
                
                // Shifts right by half the overflow; e.g. 1400 wide in a 1000 root moves 200.
                float position = (scaledSize.x - rootSize.x) * 0.5f;
                target.localPosition = new Vector3(position, 0, 0);
                break;
            case SizeMode.FIT_SCALED_TO_FILL:
                // Fills the Width x Height box rather than the screen.
                target.localScale = UIUtils.GetScaledToFill(srcWidth, srcHeight, Width, Height, true);
                break;
            case SizeMode.NORMAL:
            default:
                // Fits inside Width x Height.
                target.localScale = UIUtils.GetScaledToFit(srcWidth, srcHeight, Width, Height, true);
                break;
        }
    }

    public void ApplyAlphaClipShader()
    {
        if (InternalTexture2d != null && InternalTexture2d.gameObject.activeSelf)
        {
            InternalTexture2d.shader = Shader.Find("Unlit/Premultiplied Colored (AlphaClip)");
        }
    }

    /// <summary>
    /// Filled only by ApplyBlackAndWhite, so RemoveBlackAndWhite does nothing before it is called.
    /// </summary>
    Shader shaderBeforeApplyBlackAndWhite;
    public void RemoveBlackAndWhite()
    {
        if (shaderBeforeApplyBlackAndWhite != null && InternalTexture2d != null && InternalTexture2d.gameObject.activeSelf)
        {
            InternalTexture2d.material.shader = shaderBeforeApplyBlackAndWhite;
            // Disabling and re-enabling makes the widget run its OnDisable/OnEnable again after
            // the shader swap; UIDynamicTexture's OnEnable calls ReapplyTexture.
            InternalTexture2d.enabled = false;
            InternalTexture2d.enabled = true;
        }
    }

    public void ApplyBlackAndWhite()
    {
        UIPanel panel = UIPanel.Find(transform, false);
        // The AlphaClip suffix is used when no panel is found as well as when the panel clips.
        string extension = (panel && panel.clipping == UIDrawCall.Clipping.None) ? string.Empty : " (AlphaClip)";

        if (InternalTexture2d != null && InternalTexture2d.gameObject.activeSelf)
        {
            shaderBeforeApplyBlackAndWhite = InternalTexture2d.shader;
            InternalTexture2d.material.shader = Shader.Find("BWShader" + extension);
        }
    }
}
