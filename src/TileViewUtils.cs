/*
 * Static helpers for the tile world view. They project screen points onto the y = 0 ground plane,
 * nudge objects along the camera's view and turn them toward it, and build tk2d sprites and text
 * meshes. The largest part picks directional sprite suffixes from a velocity. A ground vector is
 * turned into rotated axes (x + z, z - x); the ratio of these picks side, up/back or down/front,
 * and the sign of the first axis gives the mirror scale. A facing can be narrowed to the
 * directions a sprite set supports, or mapped back to a FacingDirections value.
 */
using UnityEngine;

public class TileViewUtils
{
    private static bool groundPlaneSet = false;
    private static Plane _groundPlane;
    public static Plane groundPlane
    {
        get
        {
            if(!groundPlaneSet)
            {
                // A horizontal plane through the origin with an up normal.
                _groundPlane = new Plane(Vector3.up, Vector3.zero);
            }
            return _groundPlane;
        }
    }

    public static Vector3 GetWorldGroundPositionFromScreenPoint(Vector3 screenPoint, Camera camera)
    {
        // Casts the camera ray through the screen point and returns where it meets the y = 0
        // plane.
        Ray ray = camera.ScreenPointToRay(screenPoint);

        float rayDistance;
        groundPlane.Raycast(ray, out rayDistance);

        return ray.GetPoint(rayDistance);
    }

    public static void PushAwayFromCamera(GameObject go, float amountToPush, Camera camera)
    {
        // Briefly turns the object to the camera's forward so the local-space Translate moves it
        // along the view, then restores its rotation.
        Quaternion rotation = go.transform.rotation;
        go.transform.rotation = Quaternion.LookRotation(camera.transform.forward, Vector3.up);
        go.transform.Translate(Vector3.forward * amountToPush);
        go.transform.rotation = rotation;
    }

    public static void FaceToWorldCamera(Transform transform)
    {
        // Falls back to Camera.main when no WorldView is current.
        Camera cam = WorldView.current ? WorldView.current.Camera : Camera.main;
        transform.rotation = Quaternion.LookRotation(cam.transform.forward, Vector3.up);
    }

	public enum FacingDirections
	{
		Up,
		Back,
		MirrorBack,
		Side,
		MirrorSide,
		Front,
		MirrorFront,
		Down,
		None,
	}
  
    public static tk2dTextMesh AddTextMeshComponents(GameObject go, tk2dFontData font)
    {
        tk2dTextMesh mesh = go.AddComponent<tk2dTextMesh>();
        mesh.font = font;
        FaceToWorldCamera(go.transform);
        return mesh;
    }

    public static string GetFacingSuffix(Vector3 vel)
    {
        // Calculate rough facing direction
        return GetFacingSuffix(vel.x + vel.z, vel.z - vel.x);
    }

	public static string GetFacingSuffixFromSupportedDirections( Vector3 vel, string supportedDirections )
	{
		// Calculate rough facing direction
		return GetFacingSuffixFromSupportedDirections( vel.x + vel.z, vel.z - vel.x, supportedDirections );
	}

	/// <summary>
	/// Unknown suffixes give None. A negative scale mirrors only Back, Side and Front; Up and Down
	/// stay as they are.
	/// </summary>
	public static FacingDirections GetFacingDirectionFromSuffixAndScale(string suffix, float scale)
	{
		FacingDirections returnVal = FacingDirections.None;
		if( suffix == "_u")
		{
			returnVal = FacingDirections.Up;
		}
		else if( suffix == "_b" )
		{
			returnVal = FacingDirections.Back;
		}
		else if( suffix == "_s" )
		{
			returnVal = FacingDirections.Side;
		}
		else if( suffix == "_f" )
		{
			returnVal = FacingDirections.Front;
		}
		else if( suffix == "_d" )
		{
			returnVal = FacingDirections.Down;
		}

		// Mirrored?
		if( scale < 0 )
        {
			switch (returnVal) {

				case FacingDirections.Back :
				{
					returnVal = FacingDirections.MirrorBack;
				}
				break;

				case FacingDirections.Side :
				{
					returnVal = FacingDirections.MirrorSide;
				}
				break;

				case FacingDirections.Front :
				{
					returnVal = FacingDirections.MirrorFront;
				}
				break;

				default:
				break;
			}
        }

		return returnVal;
	}

    /// <summary>
    /// Ratio |x/y| above 1.2 means "_s". Below 0.2 means "_u" or "_d", otherwise "_b" or "_f",
    /// chosen by the sign of y. With screenY zero the float division gives infinity, or NaN when
    /// both are zero; (0, 0) falls through to "_f".
    /// </summary>
    public static string GetFacingSuffix(float screenX, float screenY)
    {
        string returnVal = string.Empty;
        float abs = Mathf.Abs(screenX / screenY);
        if( screenX >= 0 )
        {
            if( screenX != 0 && ( screenY == 0 || abs > 1.2f ) )
            {
                returnVal = "_s";
            }
            else if( screenY > 0 )
            {
                returnVal = abs < 0.2f ? "_u" : "_b";
            }
            else
            {
                returnVal = abs < 0.2f ? "_d" : "_f";
            }
        }
        else if( screenX == 0 || screenY == 0 || abs > 1.2f )
        {
            returnVal = "_s";
        }
        else if( screenY > 0 )
        {
            returnVal = abs < 0.2f ? "_u" : "_b";
        }
        else
        {
            returnVal = abs < 0.2f ? "_d" : "_f";
        }
        return returnVal;
    }

	/// <summary>
	/// Same classification as GetFacingSuffix, then narrowed to the letters in supportedDirections.
	/// </summary>
	public static string GetFacingSuffixFromSupportedDirections(float screenX, float screenY, string supportedDirections )
	{
		string returnVal = string.Empty;
		float abs = Mathf.Abs(screenX / screenY);
		if( screenX >= 0 )
		{
			if( screenX != 0 && ( screenY == 0 || abs > 1.2f ) )
			{
				returnVal = "_s";
			}
			else if( screenY > 0 )
			{
				returnVal = abs < 0.2f ? "_u" : "_b";
			}
			else
			{
				returnVal = abs < 0.2f ? "_d" : "_f";
			}
		}
		else if( screenX == 0 || screenY == 0 || abs > 1.2f )
		{
			returnVal = "_s";
		}
		else if( screenY > 0 )
		{
			returnVal = abs < 0.2f ? "_u" : "_b";
		}
		else
		{
			returnVal = abs < 0.2f ? "_d" : "_f";
		}

		returnVal = ConvertFacingToSupportedFacing( screenY, supportedDirections, returnVal );
		
		return returnVal;
	}

	/// <summary>
	/// The checks run in sequence, so a replacement is checked again further down. With only "f"
	/// supported and "_u" chosen going up: u → "_b", b missing and no u → "_s", s missing with y
	/// &gt; 0 and no b or u → "_f". A "_f" result is never changed.
	/// </summary>
	private static string ConvertFacingToSupportedFacing( float screenY, string supportedDirections, string returnVal )
	{
		if( returnVal == "_u" )
		{
			if( !supportedDirections.Contains( "u" ) )
			{
				returnVal = "_b";
			}
		}
		
		if( returnVal == "_b" )
		{
			if( !supportedDirections.Contains( "b" ) )
			{
				if( supportedDirections.Contains( "u" ) )
				{
					returnVal = "_u";
				}
				else
				{
					returnVal = "_s";
				}
			}
		}
		
		
		if( returnVal == "_s" )
		{
			if( !supportedDirections.Contains( "s" ) )
			{
				if( screenY > 0 )
				{
					if( supportedDirections.Contains( "b" ) )
					{
						returnVal = "_b";
					}
					else if( supportedDirections.Contains( "u" ) )
					{
						returnVal = "_u";
					}
					else
					{
						returnVal = "_f";
					}
				}
				else
				{
					returnVal = "_f";
				}			
			}
		}
		
		if( returnVal == "_d" )
		{
			if( !supportedDirections.Contains( "d" ) )
			{
				returnVal = "_f";
			}
		}
		return returnVal;
	}

    public static Vector3 GetFacingScale(Vector3 vel)
    {
        // Returns (-1, 1, 1) for a negative screenX to mirror the sprite horizontally, otherwise
        // (1, 1, 1).
        return GetFacingScale(vel.x + vel.z);
    }
    
	public static Vector3 GetFacingScale(float screenX)
    {
        return new Vector3(GetFacingScaleX(screenX), 1, 1);
    }

    public static int GetFacingScaleX(Vector3 vel)
    {
        return GetFacingScaleX(vel.x + vel.z);
    }

    public static int GetFacingScaleX(float screenX)
    {
        return (screenX >= 0) ? 1 : -1;
    }

    public static void SetAnimationClipName(tk2dSpriteAnimator sprite, string animationname, bool fallBackToGreyBox=true, string fallbackAnimation=null)
    {  
        // Turns autoplay off so only clips chosen here play.
        sprite.playAutomatically = false;
        
		int animationID = sprite.GetClipIdByName(animationname);
		
		// A missing clip tries fallbackAnimation once; the recursive call passes no further
		// fallback. With none, an error is logged and "default" plays if fallBackToGreyBox is set.
		if(animationID < 0)
		{
			if (string.IsNullOrEmpty(fallbackAnimation))
			{
				Logger.ErrorCh("asset", ErrorCode.ASSET_ERROR, "Could not find animation: "+ animationname);

				if (fallBackToGreyBox)
				{
					sprite.Play("default");
				}
			}
			else
			{
				SetAnimationClipName(sprite, fallbackAnimation, fallBackToGreyBox);
			}
		}
		else
		{
			tk2dSpriteAnimationClip clip = sprite.Library.clips[animationID];
			
            // tk2d bug: already playing the same clip if that clip is WrapMode.Once will cause it to pause at the last frame for two frames and flicker.  Calling Stop fixes it.
            if (sprite.CurrentClip == clip && clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once)
            {
                sprite.Stop();
            }
			sprite.Play(clip);
		}
    }

    public static GameObject CreateTileSprite(tk2dSpriteCollectionData spriteCollection, string spritename)
    {
        GameObject go = new GameObject(spritename);
        TileViewUtils.AddTileSpriteComponents(go, spriteCollection, spritename);
        return go;
    }

    public static tk2dSprite AddTileSpriteComponents(GameObject go, tk2dSpriteCollectionData spriteCollection, string spritename)
    {
        tk2dSprite sprite = go.AddComponent<tk2dSprite>() as tk2dSprite;
        // The sprite is looked up by name in the given collection.
        sprite.SetSprite(spriteCollection, spriteCollection.GetSpriteIdByName(spritename));
        return sprite;
    }

    /// <summary>
    /// Zeroes the world rotation, not the local one, and places the target at the parent's origin.
    /// </summary>
    public static void MoveToParentZero(GameObject target, Transform parentTransform)
    {
        target.transform.parent 		= parentTransform;
        target.transform.rotation 		= Quaternion.identity;
        target.transform.localPosition 	= Vector3.zero;
    }
    
    public static void SetParentKeepingLocalPosition(Transform t, Transform p)
    {
        // Assigning a parent keeps the world position, so the old local position is reapplied
        // relative to the new parent.
        Vector3 position = t.localPosition;
        t.parent = p;
        t.localPosition = position;
    }
}
