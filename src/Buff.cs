using System;
using com.torvinex.panda.proto;

/// <summary>
/// A buff running on an entity for its time (a time of zero or less lasts until it is removed).
/// On start it changes the entity's health by the template's healthOnApply (changed by the
/// caster's perks); each tick it changes it by healthPerSecond. Healing stops at full health;
/// a loss is taken as damage from the caster.
/// </summary>
public class Buff
{
	public BuffTemplate template;

	public TileEntity SourceEntity;

	public bool unlimited;

	private float timeLeft;

	private TileEntity target;

	public Buff(float time, BuffTemplate template)
	{
		this.template = template;
		timeLeft = time;
		unlimited = time <= 0f;
	}

	public void OnStart(TileEntity entity)
	{
		target = entity;
		float health = template.healthOnApply;
		if (SourceEntity != null && SourceEntity.Parameters != null)
		{
			health = SourceEntity.Parameters.HealthOnApply(health);
		}
		ChangeHealth(health);
	}

	/// <summary>
	/// Runs the buff for timeDelta seconds; true once its time is over.
	/// </summary>
	public bool Tick(float timeDelta)
	{
		ChangeHealth(template.healthPerSecond * timeDelta);
		if (unlimited)
		{
			return false;
		}
		timeLeft -= timeDelta;
		return timeLeft <= 0f;
	}

	public void OnFinish()
	{
		target = null;
	}

	public bool HasStatusFlag(string flag)
	{
		if (string.IsNullOrEmpty(flag) || string.IsNullOrEmpty(template.statusFlags))
		{
			return false;
		}
		foreach (string statusFlag in StringUtils.SplitByComma(template.statusFlags))
		{
			if (string.Equals(statusFlag.Trim(), flag.Trim(), StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	public bool HasStatusFlag(BuffStatusFlags flag)
	{
		return HasStatusFlag(flag.ToString());
	}

	/// <summary>
	/// How fast the entity acts under the buff (1 is normal, 0 is frozen).
	/// </summary>
	public float GetActionTime()
	{
		return template.actionSpeedMultiplier;
	}

	private void ChangeHealth(float amount)
	{
		if (target == null || amount == 0f || !target.IsAlive())
		{
			return;
		}
		if (amount > 0f)
		{
			target.SetHealth(Math.Min(target.GetHealth() + amount, target.Parameters.HP));
		}
		else
		{
			target.TakeDamage(-amount, SourceEntity, true);
		}
	}
}
