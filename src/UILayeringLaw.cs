/*
 * Turns a UI object's atlas or layer into a z position from its index in AtlasNames, which holds
 * atlas names and layer markers written as "-" plus the layer name. Shared loads the asset from
 * Resources once, or creates a new instance when it is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILayeringLaw : ScriptableObject 
{
	private const float Z_Add = 2; // <- so the layering law doesn't start at 0
	private const float Z_Multiplier = -1;
    private const float Depth_Multiplier = 25;

	private const string ResPath = "UILayeringLaw";
	public List<string> AtlasNames;
	private List<UIAtlas> UnknownAtlas = new List<UIAtlas>();
    private static UILayeringLaw _instance;

	public float GetZ( GameObject go ) 
	{
		// Objects with UILayeringImmune keep their own z.
		if( go.GetComponent( typeof( UILayeringImmune ) ) )
		{
			return go.transform.localPosition.z;
		}
		UISprite uis = go.GetComponent< UISprite > ();
		if( uis && uis.atlas )
		{
			return GetZ( uis.atlas );
		}
		
		if (go.GetComponent<UITexture>())
		{
			float localPosZ = go.transform.localPosition.z;
			float middleZ = GetZ(UILayeringPad.Middle);
			float middle3Z = GetZ(UILayeringPad.Middle3);
			// Textures keep their z when it lies between the Middle and Middle3 layers; otherwise
			// they snap to Middle.
			if (localPosZ >= Mathf.Min(middleZ, middle3Z) && localPosZ <= Mathf.Max(middleZ, middle3Z))
			{
				return localPosZ;
			}
			
			return middleZ;
		}

		if( go.GetComponent< UILabel > () ) 
		{
			return GetZ( UILayeringPad.Text );
		}
		return 0;
	}

	public float GetZ( UIAtlas atlas ) 
	{
		string fullname = atlas.name;
		int index = AtlasNames.IndexOf( fullname );
		if( index >= 0 ) { return GetZOfIndex( index ); }

		return GetZ( UILayeringPad.Middle );
	}

	public float GetZ( UILayeringPad layer ) 
	{
		// Unlisted layers give z 0, while unlisted atlases fall back to the Middle layer.
		int index = AtlasNames.IndexOf( "-" + layer );
		if( index >= 0 ) { return GetZOfIndex( index ); }
		return 0;
	}

	private float GetZOfIndex( int index ) 
	{
		// Index 0 gives z 2 and index 3 gives -1, so each later entry sits one unit lower.
		return Mathf.Round( index * Z_Multiplier + Z_Add );
	}
    
    public int GetUIWidgetDepth(UILayeringPad layer)
    {
        int layerInt = (int)layer;
        int middleLayerInt = (int)(UILayeringPad.Middle);

        // Depth is 25 per enum step from Middle: Middle gives 0, and a layer one value above it
        // gives 25.
        return Mathf.RoundToInt(layerInt * Depth_Multiplier)
            - Mathf.RoundToInt(middleLayerInt * Depth_Multiplier);
    }

    public static UILayeringLaw Shared
    {
        get
        {
            if (!_instance)
            {
                _instance = Resources.Load(ResPath) as UILayeringLaw;
                if (!_instance)
                {
                    _instance = UILayeringLaw.CreateInstance<UILayeringLaw>();
                }
            }
            return _instance;
        }
    }
}
