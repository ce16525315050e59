/*
 * Lazily created singleton whose color starts opaque white; GetCurrentAmbientLight maps an hour to
 * the day or night color, blending the two by minute during the boundary hours.
 */
using System;
using UnityEngine;

class AmbientLightManager
{
	private static AmbientLightManager instance;
	private Color currentColor;

	private AmbientLightManager()
	{
		currentColor = new Color(1f,1f,1f,1f);
	}

	private static Color dayColor = new Color(1f, 1f, 1f, 1f);
	private static Color nightColor = new Color(0.4f, 0.5f, 0.9f, 1f);
	private static float dayStart = 9;
	private static float dayEnd = 20;

	public static AmbientLightManager GetInstance()
	{
		if(instance == null)
		{
			instance = new AmbientLightManager();
		}

		return instance;
	}

	public Color GetColor()
	{
		return currentColor;
	}

    public bool Update(float deltaTime, DateTime currentTime)
    {
        return false;
    }

	private Color GetCurrentAmbientLight(DateTime currentTime)
	{
        // Only hours 9 and 20 fail both tests and reach the blend.
        if (currentTime.Hour > dayStart && currentTime.Hour < dayEnd)
        {
            return dayColor;
        }
        else if (currentTime.Hour < dayStart || currentTime.Hour > dayEnd)
        {
            return nightColor;
        }

        bool evening = currentTime.Hour <= dayStart;
        float ratio = currentTime.Minute / 60f;

        // At 9:15 the ratio 0.25 flips to 0.75, mostly night; at 20:15 it stays 0.25; a ratio of
        // 0.5 yields (0.7, 0.75, 0.95, 1).
        if (evening)
            ratio = 1 - ratio;
    
        return Interp(ratio);
	}

	private Color Interp(float ratio)
	{
		return dayColor * (1 - ratio) + nightColor * ratio;
	}

}
