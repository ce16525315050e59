/// <summary>
/// Callback signature taking the id string of a claimed gacha.
/// </summary>
public delegate void GachaClaimedEvent(string gachaId);
