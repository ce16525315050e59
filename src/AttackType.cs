/// <summary>
/// Names the two attack kinds, primary and secondary, as numbered values.
/// </summary>
public enum AttackType
{
  PrimaryAttack = 0,  
  SecondaryAttack = 1,
}
