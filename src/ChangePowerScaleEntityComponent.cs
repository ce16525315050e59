using System;
using System.Globalization;

/// <summary>
/// Wears a power scaling troop down in battle: its PowerPercent (see TroopPowerScalingParameters)
/// falls from 1 to 0 over scaleOverSeconds of battle, or by one step per attack over
/// scaleOverAttacks attacks, as the troop template's powerScalingProperties set.
/// </summary>
public class ChangePowerScaleEntityComponent : TileEntityComponent
{
	public class PowerScalingParams
	{
		public float scaleOverSeconds;
		public int scaleOverAttacks;

		/// <summary>
		/// Reads the two keys from a "name:value,name:value" string; other keys are for the
		/// parameters.
		/// </summary>
		public void ReadFrom(string properties)
		{
			foreach (string pair in StringUtils.SplitByComma(properties))
			{
				string[] parts = StringUtils.SplitByColon(pair);
				if (parts.Length != 2)
				{
					continue;
				}
				string name = parts[0].ToLowerInvariant();
				float value;
				if (!float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				{
					continue;
				}
				if (name == "scaleoverseconds")
				{
					scaleOverSeconds = value;
				}
				else if (name == "scaleoverattacks")
				{
					scaleOverAttacks = (int)value;
				}
			}
		}
	}

	public PowerScalingParams ScalingParams;

	public override void Init()
	{
		base.Init();
		if (ScalingParams == null)
		{
			ScalingParams = new PowerScalingParams();
		}
		TroopTemplate template = parent.template as TroopTemplate;
		if (template != null && ScalingParams.scaleOverSeconds <= 0f && ScalingParams.scaleOverAttacks <= 0)
		{
			ScalingParams.ReadFrom(template.powerScalingProperties);
		}
	}

	public override void Update(float timeDelta)
	{
		if (ScalingParams != null && ScalingParams.scaleOverSeconds > 0f && parent.parentTileMap != null && parent.parentTileMap.IsBattleOrReplay())
		{
			Reduce(timeDelta / ScalingParams.scaleOverSeconds);
		}
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (msg == TileEntityMessageType.DoneAttacking && ScalingParams != null && ScalingParams.scaleOverAttacks > 0)
		{
			Reduce(1f / ScalingParams.scaleOverAttacks);
		}
	}

	private void Reduce(float amount)
	{
		TroopPowerScalingParameters parameters = parent.TroopParameters as TroopPowerScalingParameters;
		if (parameters != null)
		{
			parameters.PowerPercent = Math.Max(0f, parameters.PowerPercent - amount);
		}
	}
}
