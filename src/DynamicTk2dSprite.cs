/*
 * Loads an image with an optional separate alpha texture from Path, wraps it in a runtime sprite
 * collection and shows it through a tk2dSprite on this object. Loaded tracks whether that work is
 * done. Disabling or destroying the object unloads everything, and while AutoLoad is on, Start,
 * OnEnable or Update load it again; SetPath clears Loaded when the path changes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DynamicTk2dSprite : MonoBehaviour
{
    public string Path;
    public bool AutoLoad = true;
    public bool Loaded { get; private set; }

    private tk2dSpriteCollectionData spriteCollection;
    private JPGAlphaTexture jpgATexture;
    
	private void Start ()
	{
	    if (!Loaded && AutoLoad)
	        Load();
	}
    
    public void OnEnable()
    {
        if (!Loaded && AutoLoad)
            Load();
    }

    public void OnDisable()
    {
        Unload();
    }

    public void Update()
    {
        if (!Loaded && AutoLoad)
            Load();
    }

    public void SetPath(string path, bool loadNow = true)
    {
        if (path != Path)
        {
            Path = path;
            Loaded = false;
        }
        // With loadNow false, or while the component is disabled, a changed path waits for the
        // next AutoLoad pass or an explicit Load.
        if(loadNow && enabled)
        {
            Load();
        }
    }

    public void Load()
    {
        if (Loaded || string.IsNullOrEmpty(Path)) return;
        Unload();
        // Loaded is set before fetching, so a path that yields no texture is not retried on every
        // Update until the path changes or Unload runs.
        Loaded = true;
        jpgATexture = SpritesLibrary.LoadJPGTextureWithAlpha(Path, false);
        bool scaled = false;
        if (PandaDevice.IsLowPerformance && jpgATexture.CanResize)
        {
            scaled = true;
            jpgATexture.Resize(GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale);
        }
        var spriteCollection = CreateSpriteCollection();
        this.spriteCollection = spriteCollection;
        if (spriteCollection)
        {
            var tk2dSprite = GetComponent<tk2dSprite>();
            if (!tk2dSprite)
                tk2dSprite = gameObject.AddComponent<tk2dSprite>();
            tk2dSprite.SetSprite(spriteCollection, 0);
            tk2dSprite.Build();
            if (scaled)
            {
                // Scaling the sprite by the reciprocal cancels the texture shrink; a scale setting
                // of 0.5 gives a sprite scale of 2.
                tk2dSprite.scale = Vector3.one*(1f/GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale);
            }
        }
    }

    private tk2dSpriteCollectionData CreateSpriteCollection()
    {

        var texture = jpgATexture.MainTexture;
        if (texture)
        {
            tk2dSpriteCollectionSize scaleFactor = tk2dSpriteCollectionSize.Explicit(1f, 138f);
            Rect regionToUse = new Rect(0f, 0f, texture.width, texture.height);
            tk2dSpriteCollectionData result = tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(texture, scaleFactor, regionToUse, Vector2.zero);
            if (result)
            {
                result.transform.parent = transform;
                result.gameObject.name = "spriteCollection";

                //If we did have an alpha texture, apply it
                if (jpgATexture.AlphaTexture)
                {
                    var mat = result.spriteDefinitions[0].material;
                    // The alpha lives in a second texture, which AlphaShader samples as _AlphaTex.
                    mat.shader = Shader.Find("AlphaShader");
                    mat.SetTexture("_AlphaTex", jpgATexture.AlphaTexture);
                }
            }
            return result;
        }
        return null;
    }

    public void Unload()
    {
        jpgATexture.Destroy();

        // The tk2dSprite and its mesh renderer and filter are removed, so a later Load starts from
        // a bare object and adds the sprite again.
        var tk2dComponent = GetComponent<tk2dSprite>();
        if (tk2dComponent)
            UIUtils.Destroy(tk2dComponent);

        var meshRendererComponent = GetComponent<MeshRenderer>();
        if (meshRendererComponent)
            UIUtils.Destroy(meshRendererComponent);

        var meshFilterComponent = GetComponent<MeshFilter>();
        if (meshFilterComponent)
            UIUtils.Destroy(meshFilterComponent);

        if(spriteCollection)
        {
            // The collection's material is destroyed separately from its game object.
            UIUtils.Destroy(spriteCollection.spriteDefinitions[0].material);
            UIUtils.Destroy(spriteCollection.gameObject);
            spriteCollection = null;
        }

        Loaded = false;
    }

    public void OnDestroy()
    {
        Unload();
    }
}
