/*
 * Scales a troop's combat stats by a power percentage, moving each configured stat between its
 * base value and a per-stat limit. The constructor parses the template's comma-separated
 * "name:value" string into one ScalingInfo per PowerScalingProperty. Each overridden stat getter
 * takes the base value and passes it through ApplyScaling, which changes it only when that
 * property was configured. PowerPercent defaults to 1, where every stat equals its base value;
 * callers set it afterwards to weaken the troop toward the limits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class TroopPowerScalingParameters : TroopEntityParameters
{
	private float powerPercent = 1f;

	private List<TroopPowerScalingParameters.PowerScalingProperty> SCALING_PROPERTIES_WHICH_GET_BIGGER = new List<TroopPowerScalingParameters.PowerScalingProperty>
	{
		TroopPowerScalingParameters.PowerScalingProperty.SecondsPerAttack,
		TroopPowerScalingParameters.PowerScalingProperty.DelayBetweenAttacks
	};

	private Dictionary<TroopPowerScalingParameters.PowerScalingProperty, TroopPowerScalingParameters.ScalingInfo> scalingInfoByProperty = new Dictionary<TroopPowerScalingParameters.PowerScalingProperty, TroopPowerScalingParameters.ScalingInfo>();

	public TroopPowerScalingParameters(TroopTemplate template) : base(template)
	{
		LoadProperties(template.powerScalingProperties);
	}

	/// <summary>
	/// Example string "DamagePerHit:10,MoveTilesPerSec:0.5" yields two entries; names are matched
	/// case-insensitively, and entries without exactly one colon are logged and skipped.
	/// </summary>
	private void LoadProperties(string propertiesString)
	{
		if (propertiesString != null && !string.IsNullOrEmpty(propertiesString))
		{
			string[] pairs = StringUtils.SplitByComma(propertiesString);
			foreach (string pair in pairs)
			{
				string[] parts = StringUtils.SplitByColon(pair);
				if (parts.Length == 2)
				{
					string name = parts[0].ToLower();
					string s = parts[1];
					// These two names are accepted but ignored.
					if (name == "scaleoverattacks" || name == "scaleoverseconds")
					{
					}
					else
					{
						TroopPowerScalingParameters.PowerScalingProperty powerScalingProperty = TroopPowerScalingParameters.PowerScalingProperty.None;
						try
						{
							// Unknown names throw ArgumentException, which is logged, leaving None
							// so the entry is dropped; an entry named None is dropped the same
							// way.
							powerScalingProperty = (TroopPowerScalingParameters.PowerScalingProperty)Enum.Parse(typeof(TroopPowerScalingParameters.PowerScalingProperty), name, true);
						}
						catch (ArgumentException)
						{
							Logger.Warn(new object[]
							{
								"Failed to parse property '" + name + "' as it is not valid."
							});
						}
						if (powerScalingProperty != TroopPowerScalingParameters.PowerScalingProperty.None)
						{
							float value = 1f;
							// Parsing uses the invariant culture, so the decimal separator is
							// always a dot regardless of device locale.
							if (float.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
							{
								TroopPowerScalingParameters.ScalingInfo scalingInfo = new TroopPowerScalingParameters.ScalingInfo(value);
								if (this.SCALING_PROPERTIES_WHICH_GET_BIGGER.Contains(powerScalingProperty))
								{
									scalingInfo.scalesUp = true;
								}
								// Dictionary.Add throws ArgumentException if the same property
								// appears twice in the string, which aborts the constructor.
								this.scalingInfoByProperty.Add(powerScalingProperty, scalingInfo);
							}
							else
							{
								value = 1f;
								Logger.Debug(new object[]
								{
									"Failed to parse value '" + s + "' for property '" + name + "'. Using default."
								});
							}
						}
					}
				}
				else
				{
					Logger.Debug(new object[]
					{
						"Power scaling properties didn't have enough parameters / too many parameters for '" + pair + "'."
					});
				}
			}
		}
	}

	public float PowerPercent
	{
		get
		{
			return this.powerPercent;
		}
		set
		{
			this.powerPercent = value;
		}
	}

	/// <summary>
	/// Leaves value untouched and returns false when the property has no ScalingInfo.
	/// </summary>
	private bool ApplyScaling(ref float value, TroopPowerScalingParameters.PowerScalingProperty propertyKey)
	{
		bool result = false;
		TroopPowerScalingParameters.ScalingInfo scalingProperties = null;
		if (this.scalingInfoByProperty.TryGetValue(propertyKey, out scalingProperties))
		{
			value = TroopPowerScalingParameters.PerformCurvedScaling(value, this.PowerPercent, scalingProperties);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Blends linearly from limit (power 0) to the base value (power 1), then pulls the result
	/// toward the point one third of the way from limit, most strongly at power 2/3. Example: base
	/// 30, limit 10, power 0.5: the linear value is 20, proximity 0.75, and the pull target 16.667,
	/// giving 17.5. At powers 0 and 1 the pull is zero, so the endpoints are exactly limit and
	/// base.
	/// </summary>
	public static float PerformCurvedScaling(float inputValue, float powerPercent, TroopPowerScalingParameters.ScalingInfo scalingInfo)
	{
		float result = inputValue;
		float limit = scalingInfo.limit;
		result = Mathf.Lerp(limit, inputValue, powerPercent);
		float proximityToCurvePoint = TroopPowerScalingParameters.GetProximityToCurvePoint(powerPercent, 0.6666667f);
		if (proximityToCurvePoint > 0f)
		{
			result = Mathf.Lerp(result, limit + (inputValue - limit) * 0.33333334f, proximityToCurvePoint);
		}
		return result;
	}

	/// <summary>
	/// A tent function peaking at 1 when percentage equals curvePoint and falling to 0 at 0 and at
	/// 1; values outside 0..1 give zero or less, so the pull is skipped.
	/// </summary>
	public static float GetProximityToCurvePoint(float percentage, float curvePoint)
	{
		float result = 0f;
		// A curve point outside the open range (0, 1) disables the curve and returns 0.
		if (curvePoint > 0f && curvePoint < 1f)
		{
			if (percentage > curvePoint)
			{
				result = 1f - (percentage - curvePoint) / (1f - curvePoint);
			}
			else
			{
				result = percentage / curvePoint;
			}
		}
		return result;
	}

	public override float damagePerHit
	{
		get
		{
			float value = base.damagePerHit;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.DamagePerHit);
			return value;
		}
	}

	public override float secondsPerAttack
	{
		get
		{
			float value = base.secondsPerAttack;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.SecondsPerAttack);
			return value;
		}
	}

	public override float secondaryChance
	{
		get
		{
			float value = base.secondaryChance;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.SecondaryChance);
			return value;
		}
	}

	public override float secondaryDamage
	{
		get
		{
			float value = base.secondaryDamage;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.SecondaryDamage);
			return value;
		}
	}

	public override float secondarySplashTiles
	{
		get
		{
			float value = base.secondarySplashTiles;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.SecondarySplashTiles);
			return value;
		}
	}

	public override float splashDamageTiles
	{
		get
		{
			float value = base.splashDamageTiles;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.SplashDamageTiles);
			return value;
		}
	}

	public override float moveTilePerSec
	{
		get
		{
			float value = base.moveTilePerSec;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.MoveTilesPerSec);
			return value;
		}
	}

	public override float attackRangeTiles
	{
		get
		{
			float value = base.attackRangeTiles;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.AttackRangeTiles);
			return value;
		}
	}

	public override float delayBetweenAttacks
	{
		get
		{
			float value = base.delayBetweenAttacks;
			this.ApplyScaling(ref value, TroopPowerScalingParameters.PowerScalingProperty.DelayBetweenAttacks);
			return value;
		}
	}

	public enum PowerScalingProperty
	{
		None,
		DamagePerHit,
		SecondsPerAttack,
		SecondaryChance,
		SecondaryDamage,
		SecondarySplashTiles,
		SplashDamageTiles,
		MoveTilesPerSec,
		AttackRangeTiles,
		DelayBetweenAttacks
	}

	public class ScalingInfo
	{
		/// <summary>
		/// The value a scaled stat reaches when PowerPercent is 0.
		/// </summary>
		public float limit;

		public bool scalesUp;

		public ScalingInfo(float min)
		{
			this.limit = min;
		}

		public override string ToString()
		{
			return string.Format("[ScalingInfo limit={0}, scalesUp={1}]", this.limit, this.scalesUp);
		}
	}
}
