/// <summary>
/// Names damage outcome markers: none, damage negated, and a shield flash.
/// </summary>
public enum DamageFlags {
	None = 0,

	DamageNegated = 1,
	ShieldFlash = 2,
}
