/*
 * Wraps an overlay made of a label and an image. The static factories ask WorldView.current for a
 * tracking UI built from one of three resource paths (text and image, text only, image only),
 * placed by a world transform and tile size, and then fill in its content. Each setter does
 * nothing when its matching field is unassigned.
 */
using UnityEngine;

public class IconWithTextUI : MonoBehaviour 
{
    public UILabel						Label;
    public UIImageWithPathSymbol		Image;

    public void SetText(string str)
    {
        if(Label != null)
        {
            Label.text = str;
        }
    }

    public void SetImagePath( string str )
    {
        if(Image != null)
        {
			Image.SetPath(str);
        }
    }
	
	public void SetTexture( Texture tex )
	{
		if (Image != null)
		{
			Image.SetTexture(tex);
		}
	}
	
	public static IconWithTextUI CreateWithTextAndImage( string str, string imagePath, Transform worldTransform, int tileSize )
	{
		// Unlike the text-only and image-only factories, str and imagePath are passed on here
		// without any null or empty checks.
		IconWithTextUI iui = CreateTextAndImage(worldTransform, tileSize);

        iui.SetText(str);
        iui.SetImagePath(imagePath);

		return iui;
	}
	
	public static IconWithTextUI CreateTextAndImage( Transform worldTransform, int tileSize )
	{
		return WorldView.current.CreateTrackingUI<IconWithTextUI>("entities/ui/TextAndImageOverlayUI", worldTransform, tileSize);
	}
	
	
	public static IconWithTextUI CreateTextOnly( string str, Transform worldTransform, int tileSize )
	{
		IconWithTextUI iui = WorldView.current.CreateTrackingUI<IconWithTextUI>("entities/ui/TextOverlayUI", worldTransform, tileSize);
		// A null string leaves whatever text the prefab already holds.
		if(str != null)
		{
			iui.SetText(str);
		}
		return iui;
	}
	
    public static IconWithTextUI CreateImageOnly( string imagePath, Transform worldTransform, int tileSize )
    {
        IconWithTextUI iui = WorldView.current.CreateTrackingUI<IconWithTextUI>("entities/ui/ImageOverlayUI", worldTransform, tileSize);
		// A null or empty path leaves the prefab's image untouched.
		if (!string.IsNullOrEmpty(imagePath))
		{
			iui.SetImagePath(imagePath);
		}
        return iui;
    }
}
