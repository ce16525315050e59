  /// <summary>
  /// Applies a one-off buff to the parent once its health falls below a fraction of its maximum HP.
  /// Init replaces the default "berserker" id and the 0.35 threshold with the troop's passiveBuffId
  /// and passiveBuffTime, so passiveBuffTime is read here as that fraction. Update checks every
  /// frame until the buff lands, after which hasGoneBerserk stops further checks. The buff lasts
  /// 9999 seconds. For example, with HP 200 and a threshold of 0.35, it triggers below 70 health.
  /// </summary>
  public class BerserkerEntityComponent : TileEntityComponent
  {
    private const float BUFF_TIME = 9999f;
    private bool hasGoneBerserk;
    private string berserkerBuff = "berserker";
    private float healthThreshold = 0.35f;

    public override void Init()
    {
      TroopEntityParameters troopParameters = this.parent.TroopParameters;
      if (troopParameters == null)
        return;
      this.healthThreshold = troopParameters.passiveBuffTime;
      this.berserkerBuff = troopParameters.passiveBuffId;
    }

    public override void Update(float timeDelta)
    {
      if (this.hasGoneBerserk || this.parent == null || this.parent.Parameters == null || (double) this.parent.GetHealth() >= (double) this.parent.Parameters.HP * (double) this.healthThreshold)
        return;
      this.GoBerserk();
    }

    private void GoBerserk()
    {
      this.hasGoneBerserk = true;
      this.parent.ApplyBuff(this.berserkerBuff, BUFF_TIME, false, null);
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
    }
  }
