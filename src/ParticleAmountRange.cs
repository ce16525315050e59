/*
 * Drives the sibling ParticleEmitter's emission band from one percent: SetEmissionPercent clamps
 * it to 0..1 and maps it separately into the inspector-set minimum and maximum emission ranges.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleEmitter))]
public class ParticleAmountRange : MonoBehaviour {

#region inspector

	public float				MinEmissionMin;
	public float				MinEmissionMax;
	
	public float				MaxEmissionMin;
	public float				MaxEmissionMax;
	public Vector3				positionOffset = Vector3.zero;

#endregion
#region public
		
	public void		SetEmissionPercent(float percent)
	{
		ParticleEmitter			particles = GetComponent<ParticleEmitter>();
		
		// With no emitter found, the call does nothing.
		if (particles) 
		{
			particles.minEmission = MinEmissionForPercent(percent);
			particles.maxEmission = MaxEmissionForPercent(percent);
		}
	}

#endregion
#region private
	
	private float			MinEmissionForPercent(float percent)
	{
		// Input such as 1.5 or -0.2 becomes 1 or 0 before mapping.
		percent = Mathf.Clamp(percent, 0f,1f);		
		return MathUtils.PercentInRange(MinEmissionMin, MinEmissionMax, percent);
	}
	private float			MaxEmissionForPercent(float percent)
	{
		percent = Mathf.Clamp(percent, 0f,1f);		
		return MathUtils.PercentInRange(MaxEmissionMin, MaxEmissionMax, percent);	
	}
	
#endregion


}
