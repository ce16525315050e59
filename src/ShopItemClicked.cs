/// <summary>
/// A shop item was clicked.
/// </summary>
public delegate void ShopItemClicked(ShopItem item);
