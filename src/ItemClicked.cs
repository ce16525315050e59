/// <summary>
/// A troop upgrade item was clicked.
/// </summary>
public delegate void ItemClicked(UpgradeTroopItem item);
