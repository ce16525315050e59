/// <summary>
/// Recharge modes: continuously, or only once depleted.
/// </summary>
public enum RechargeTypes
{
	continuous,
	onDeplete
}
