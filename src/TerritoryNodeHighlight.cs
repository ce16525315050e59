/*
 * Fades a light towards a target intensity at 2 units per second, clamping at the target. SetColor
 * picks the target from a level and can apply it at once. SetEnabled hides the light.
 */
using UnityEngine;

public class TerritoryNodeHighlight : MonoBehaviour
{
	public Light light;
	private float desiredIntensity;
	
	public void Update()
	{
		if(light)
		{
			if(light.intensity < desiredIntensity)
			{
				light.intensity += Time.deltaTime*2;
				if(light.intensity > desiredIntensity)
					light.intensity = desiredIntensity;
			}
			else if(light.intensity > desiredIntensity)
			{
				light.intensity -= Time.deltaTime*2;
				if(light.intensity < desiredIntensity)
					light.intensity = desiredIntensity;
			}
		}
	}
	
	public void SetEnabled(bool enable)
	{
		if(light)
		{
			light.gameObject.SetActive(enable);
		}
		
		if(!enable && light)
		{
			// Zeroing both values means a re-enabled light starts dark and fades up only after
			// SetColor.
			desiredIntensity = light.intensity = 0;
		}
	}
	
	public void SetColor(Color c, TerritoryHighlightIntensity intensity, bool immediate = false)
	{
		if(light)
		{
			light.color = c;
		}
		
		if(intensity == TerritoryHighlightIntensity.Low)
		{
			desiredIntensity = 0.65f;
		}
		else if(intensity == TerritoryHighlightIntensity.Medium)
		{
			desiredIntensity = 0.7f;
		}
		else if(intensity == TerritoryHighlightIntensity.High)
		{
			desiredIntensity = 0.8f;
		}
		else
		{
			// Any other level gives 0, so the light fades out.
			desiredIntensity = 0;
		}
		
		
		if(immediate && light != null)
		{
			light.intensity = desiredIntensity;
		}
	}
}
