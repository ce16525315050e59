using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// A cone attack: targets between the near and far distance and within the arc around the facing
/// direction take Damage, scaled from DamageNearInPercent at the near edge to DamageFarInPercent
/// at the far edge, and get the buff. Read from a troop template's "name:value,name:value" string
/// whose names are the field names (any case); the arc may also be given as ArcInDegrees.
/// </summary>
public class ConeDamageSettings
{
	public Vector2 StartPosition;
	public Vector2 FacingDirection;
	public float NearDistanceInTiles;
	public float FarDistanceInTiles;
	public float ArcInRadians;
	public float DamageNearInPercent = 1f;
	public float DamageFarInPercent = 1f;
	public float Damage;
	public string BuffId;
	public float BuffApplyTimeInSeconds;
	public float DamageScaleBellowPowerThreshold;
	public float DamageScaleBellowPowerFactor = 1f;

	/// <summary>
	/// The settings in the text, or null when a part cannot be read.
	/// </summary>
	public static ConeDamageSettings CreateFromCommaColonSeperatedString(string text)
	{
		ConeDamageSettings settings = new ConeDamageSettings();
		foreach (string pair in StringUtils.SplitByComma(text))
		{
			string[] parts = StringUtils.SplitByColon(pair);
			if (parts.Length != 2)
			{
				Logger.Warn("Cone damage property '" + pair + "' is not name:value.");
				return null;
			}
			string name = parts[0].ToLowerInvariant();
			if (name == "buffid")
			{
				settings.BuffId = parts[1];
				continue;
			}
			float value;
			if (!float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				Logger.Warn("Cone damage property '" + pair + "' has no number.");
				return null;
			}
			switch (name)
			{
				case "neardistanceintiles": settings.NearDistanceInTiles = value; break;
				case "fardistanceintiles": settings.FarDistanceInTiles = value; break;
				case "arcinradians": settings.ArcInRadians = value; break;
				case "arcindegrees": settings.ArcInRadians = value * Mathf.Deg2Rad; break;
				case "damagenearinpercent": settings.DamageNearInPercent = value; break;
				case "damagefarinpercent": settings.DamageFarInPercent = value; break;
				case "damage": settings.Damage = value; break;
				case "buffapplytimeinseconds": settings.BuffApplyTimeInSeconds = value; break;
				case "damagescalebellowpowerthreshold": settings.DamageScaleBellowPowerThreshold = value; break;
				case "damagescalebellowpowerfactor": settings.DamageScaleBellowPowerFactor = value; break;
				default:
					Logger.Warn("Unknown cone damage property '" + parts[0] + "'.");
					return null;
			}
		}
		return settings;
	}

	public ConeDamageSettings CreateDeepCopy()
	{
		return (ConeDamageSettings)MemberwiseClone();
	}
}

/// <summary>
/// The entities one cone attack looked at and those it hit, kept for debugging.
/// </summary>
public class ConeDamageDebugResults
{
	public readonly ConeDamageSettings Settings;
	public readonly System.Collections.Generic.List<TileEntity> TestedEntities = new System.Collections.Generic.List<TileEntity>();
	public readonly System.Collections.Generic.List<TileEntity> DamagedEntities = new System.Collections.Generic.List<TileEntity>();

	public ConeDamageDebugResults(ConeDamageSettings settings)
	{
		Settings = settings;
	}

	public void RecordTestedEntity(TileEntity entity)
	{
		TestedEntities.Add(entity);
	}

	public void RecordDamagedEntity(TileEntity entity)
	{
		DamagedEntities.Add(entity);
	}
}
