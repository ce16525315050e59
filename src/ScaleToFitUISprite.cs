using UnityEngine;

/// <summary>
/// This script is a convenience wrapper around NGUI's UISprite that does a few things:
/// 1) Allows scaling the sprite to a specific size (such as 50x50, 240x240
/// 2) Maintains the aspect ratio of the sprite, meaning if you start with
/// a rectangular sprite like 100x50 and scale to 50x50, it will do it
/// in a square aspect ratio
/// 3) Allows you to change the sprite name and will still do the correct scaling
/// 4) Supports drawing wire gizmos that indicate which size it will scale to, so
/// you can use it in complex prefabs at runtime
/// </summary>

[RequireComponent(typeof(UISprite))]
[ExecuteInEditMode()]
public class ScaleToFitUISprite : MonoBehaviour {
	
	UISprite sprite;

	public int Width = 240;
	public int Height = 240;
	public bool ScaleUpToFill = true;

	void Awake()
    {
		sprite = GetComponent<UISprite>();
	}

	public void Start() {
        ScaleToFit();

	}
    /// <summary>
    /// Uses the atlas sprite size
    /// </summary>
     public void ScaleToFit()
    {
        if (!sprite)
        {
            return;
        }
        UIAtlas.Sprite spriteData = sprite.GetAtlasSprite();
        if (spriteData == null)
        {
            return;
        }
        float origWidth = spriteData.outer.width;
        float origHeight = spriteData.outer.height;

        

        

		// proportionally scale so that its smallest dimension matches the tile size
		transform.localScale = UIUtils.GetScaledToFit(origWidth, origHeight, Width, Height, ScaleUpToFill);
    	return;
        
    }

	/// <summary>
	/// Resizes again straight after the change, since the new sprite can have a different size.
	/// </summary>
	public void ChangeSpriteUsingPath(string path)
    {
		if (!sprite)
        {
            return;
        }
        UIAtlasList.ChangeUISpriteByPath(sprite, path);
        ScaleToFit();
    }

    public void SetSprite(string name)
    {
        if (!sprite)
        {
            return;
        }
        sprite.spriteName = name;
        ScaleToFit();
    }

    public UISprite GetSprite()
    {
        return this.sprite;
    }


	void OnDrawGizmos()
    {
        if (Width <= 0 || Height <= 0)
        {
            return;
        }
        // Gizmos can draw in the editor before Awake, so the sprite is looked up again here.
        sprite = GetComponent<UISprite>();
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.color = Color.green;
        // Drawn in local space, so the target size in pixels is divided by local scale to show the
        // true box.
        Vector3 size = new Vector3(Width/transform.localScale.x, Height/transform.localScale.y, 0.1f);
        Vector3 offset = Vector3.zero;
        float scaledTargetWidth = 0f;
        // Moves the box so it lines up with the sprite pivot: left pivots grow right, top pivots
        // grow down.
        if (sprite.pivot == UIWidget.Pivot.Left || sprite.pivot == UIWidget.Pivot.TopLeft || sprite.pivot == UIWidget.Pivot.BottomLeft)
        {
            scaledTargetWidth = Width*0.5f;
        }
        else if (sprite.pivot == UIWidget.Pivot.Right || sprite.pivot == UIWidget.Pivot.TopRight || sprite.pivot == UIWidget.Pivot.BottomRight)
        {
            scaledTargetWidth = -Width*0.5f;
        }
        offset.x += scaledTargetWidth/transform.localScale.x;

        float scaledTargetHeight = 0f;
        if (sprite.pivot == UIWidget.Pivot.Top || sprite.pivot == UIWidget.Pivot.TopLeft || sprite.pivot == UIWidget.Pivot.TopRight)
        {
            scaledTargetHeight = -Height*0.5f;
        }
        else if (sprite.pivot == UIWidget.Pivot.Bottom || sprite.pivot == UIWidget.Pivot.BottomLeft || sprite.pivot == UIWidget.Pivot.BottomRight)
        {
            scaledTargetHeight = Height*0.5f;
        }
        offset.y += scaledTargetHeight/transform.localScale.y;

        Gizmos.DrawWireCube(offset, size);
    }
}
