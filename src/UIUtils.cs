/*
 * Stateless helpers for UI code that mostly act on a GameObject and its direct children,
 * tolerating null where checked, plus number and color formatting and aspect-preserving size
 * calculations. Overloads taking a MonoBehaviour forward to the GameObject versions.
 * RemoveAllChildren with its detach flag lets a caller refill a container within the same frame,
 * as UpgradeBuildingPanel.UpdateUnlocks does before repositioning its grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class UIUtils
{
    /// <summary>
    /// Children are walked from last to first so indices stay valid when detaching shifts the list.
    /// Destroy only queues removal, so without the detach flag the children still count as children
    /// until the frame ends.
    /// </summary>
    public static void RemoveAllChildren(GameObject go, bool removeFromParent = false)
    {
        Transform t = go.transform;
        int count = t.childCount;
        for (int i = count - 1; i >= 0; i--)
        {
            Transform child = t.GetChild( i );
            if ( removeFromParent )
            {
                child.gameObject.transform.parent = null; //remove from parent immediately in case child removal is delayed
            }
            UnityEngine.Object.Destroy( child.gameObject );
        }
    }
	
	/// <summary>
	/// The backward walk matters here because DestroyImmediate removes each child at once and would
	/// shift later indices; a null object is ignored.
	/// </summary>
	public static void RemoveAllChildrenImmediately(GameObject go)
    {
        if (go != null)
        {
            Transform t = go.transform;
            int count = t.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Transform child = t.GetChild( i );
                UnityEngine.Object.DestroyImmediate( child.gameObject );
            }           
        }
    }

    /// <summary>
    /// Only direct children are changed; grandchildren keep their own active flags.
    /// </summary>
    public static void SetActivateAllChildren(GameObject go, bool active)
    {
        if (go != null)
        {
            Transform t = go.transform;
            int count = t.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                Transform child = t.GetChild( i );
                child.gameObject.SetActive(active);
            }
        }
    }

    public static void SetActiveIfExists(GameObject gameObject, bool active = true) 
    {
        if (gameObject != null)
            gameObject.SetActive(active);
    }

    public static void SetActiveIfExists(MonoBehaviour component, bool active) 
    {
        if (component != null)
            SetActiveIfExists(component.gameObject, active);
    }

    public static bool GetActiveIfExists(MonoBehaviour component) 
	{
		if (component != null)
            return GetActiveIfExists(component.gameObject);
		return false;
	}

    /// <summary>
    /// Reads activeSelf, so an object switched on but under an inactive parent still returns true;
    /// null returns false.
    /// </summary>
    public static bool GetActiveIfExists(GameObject gameObject) 
	{
		if (gameObject != null)
            return gameObject.activeSelf;
		return false;
	}

    /// <summary>
    /// Adds group separators and no decimals using Lang.formatProvider, e.g. 1234567 becomes
    /// 1,234,567 where the provider separates with commas.
    /// </summary>
    public static string FormatCurrency(int amount)
    {
        return amount.ToString("n0", Lang.formatProvider);
    }

    /// <summary>
    /// Prepends a four-digit running number, e.g. Button becomes 0001Button. Only entries that are
    /// a MonoBehaviour or GameObject take a number, so skipped entries leave no gap; a second call
    /// prefixes again.
    /// </summary>
    public static void AddNumberPrefixToGameObjects<T>(List<T> components) where T : UnityEngine.Object
    {
        int ix = 0;
        for (int i=0; i < components.Count; i++)
        {
            UnityEngine.Object componentToCheck = components[i];
            GameObject go = null;
            if (componentToCheck is MonoBehaviour)
            {
                go = (componentToCheck as MonoBehaviour).gameObject;
            }
            else if (componentToCheck is GameObject)
            {
                go = componentToCheck as GameObject;
            }
            
            if (go != null)
            {
                go.name = (++ix).ToString("0000") + go.name;
            }
        }
    }

    /// <summary>
    /// Reuses an existing ButtonPathSymbol or adds one, and overwrites its WorldCamera only when a
    /// camera is given; the MonoBehaviour overload never passes one.
    /// </summary>
    public static ButtonPathSymbol SetHighlightPath(GameObject gameObject, string name, Camera camera = null)
	{
		ButtonPathSymbol pathSymbol = gameObject.GetComponent<ButtonPathSymbol>();
		if (pathSymbol == null)
			pathSymbol = gameObject.AddComponent<ButtonPathSymbol>();
        if (camera != null) {
            pathSymbol.WorldCamera = camera;
        }
		pathSymbol.SetHighlightKey(name);
        return pathSymbol;
	}

	public static void SetHighlightPath(MonoBehaviour component, string name)
	{
		SetHighlightPath(component.gameObject, name);
	}

    /// <summary>
    /// The HOTween sequence holds just an interval of the given length, so OnComplete fires once
    /// that interval has played; it starts at once.
    /// </summary>
    public static void WaitForSeconds(float seconds, Holoville.HOTween.Core.TweenDelegate.TweenCallback callback)
    {
        var sequence = new Sequence(new SequenceParms().OnComplete(callback));
        sequence.AppendInterval(seconds);
        sequence.Play();
    }

    /// <summary>
    /// Alpha is dropped, with two uppercase hex digits per channel, e.g. Color.red gives FF0000.
    /// </summary>
    public static string ConvertColorToHex(Color color)
    {
        Color32 color32 = (Color32)color;
        String hex = color32.r.ToString("X2") + color32.g.ToString("X2") + color32.b.ToString("X2");
        return hex;
    }

    //HACK: Hardcode for play animation on an object's animation property, and it can be null!
    public static void FindAndPlayAnimation(GameObject go, AnimationClip clip)
    {
        // Uses the first Animation on the object or its children, and plays nothing if there is
        // none. The clip is added only when its name is missing, so a clip already stored under
        // that name is what plays.
        var anim = go.GetComponentInChildren<Animation>();
        if(anim)
        {
            var clipName = clip.name;
            if(anim.GetClip(clipName) == null)
                anim.AddClip(clip, clipName);
            anim.Play(clipName);
        }
    }

    public static void SetLocalZPosition(Transform t, float z)
    {
        Vector3 pos = t.localPosition;
        pos.z = z;
        t.localPosition = pos;
    }
    
    /// <summary>
    /// Wrapper to allow it to not call destroy upon a Texture type, which seems to throw an exception
    /// </summary>
    public static void Destroy(UnityEngine.Object obj)
    {
        // The is check also skips every Texture subclass; everything else goes through the
        // deferred Destroy.
        if (obj is Texture)
        {
            //can't destroy textures because then it throws exceptions in the comparator for preloadedCache...
            return;
        }
        UnityEngine.Object.Destroy(obj);
    }
    
    /// <summary>
    /// Scales up first when allowed, until both sides reach the target, then scales down until both
    /// fit, keeping the aspect ratio. For example, 100x50 into 200x200 becomes 200x100, then
    /// 400x200, then 200x100. Non-positive targets return the input unchanged.
    /// </summary>
    public static Vector3 GetScaledToFit(float width, float height, float targetWidth, float targetHeight, bool canScaleUp = true)
    {
        if (targetWidth <= 0 || targetHeight <= 0)
        {
            return new Vector2(width, height);
        }
        
        if (canScaleUp)
        {
            //scale up first
            if (width < targetWidth)
            {
                height = height * targetWidth / width;
                width = targetWidth;
            }
            
            //check if fits in height
            if (height < targetHeight)
            {
                width = width * targetHeight / height;
                height = targetHeight;
            }
        }
        
        //scale down now
        if (width > targetWidth)
        {
            height = height * targetWidth / width;
            width = targetWidth;
        }
        
        if (height > targetHeight)
        {
            width = width * targetHeight / height;
            height = targetHeight;
        }

        return new Vector3(width, height, 1);
    }

    /// <summary>
    /// Makes the box cover the target on its limiting side while the other side may overflow,
    /// keeping the aspect ratio. For example, 100x200 into 200x200 has ratio 0.5 below 1, so width
    /// rises to 200 and height to 400. With canScaleUp false, a smaller size stays unchanged.
    /// </summary>
    public static Vector2 GetScaledToFill(float width, float height, float targetWidth, float targetHeight, bool canScaleUp = true)
    {
        if (targetWidth <= 0 || targetHeight <= 0)
        {
            return new Vector2(width, height);
        }
        
        float ratio = width/height;
        float targetRatio = targetWidth/targetHeight;
        if (ratio < targetRatio) //tall
        {
            //check if w is now too small
            if (canScaleUp)
            {
                if (width < targetWidth)
                {
                    height = height * targetWidth / width;
                    width = targetWidth;
                }
            }
            
            //check if overshot w
            if (width > targetWidth)
            {
                height = height * targetWidth / width;
                width = targetWidth;
            }
        }
        else //wider
        {
            //check if h is now too small
            if (canScaleUp)
            {
                if (height < targetHeight)
                {
                    width = width * targetHeight / height;
                    height = targetHeight;
                }
            }
            
            //check if overshot h
            if (height > targetHeight)
            {
                width = width * targetHeight / height;
                height = targetHeight;
            }
            
            
        }
        
        return new Vector2(width, height);
    }

    /// <summary>
    /// Null or empty text hides the label and leaves its old text in place; a null label is
    /// ignored.
    /// </summary>
    public static void SetLabel(UILabel label, string text)
    {
        if (label != null)
        {
            bool hasText = !string.IsNullOrEmpty(text);
            label.gameObject.SetActive(hasText);
            if (hasText)
            {
                label.text = text;
            }
        }
    }
}
