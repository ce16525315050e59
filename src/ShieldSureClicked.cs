/// <summary>
/// The player confirmed breaking the shield.
/// </summary>
public delegate void ShieldSureClicked();
