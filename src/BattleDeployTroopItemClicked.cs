/// <summary>
/// A troop of the battle deploy bar was clicked.
/// </summary>
public delegate void BattleDeployTroopItemClicked(BattleDeployTroopItem item);
