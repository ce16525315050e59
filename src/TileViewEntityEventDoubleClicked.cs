/// <summary>
/// Handler given the selectable component that was double-clicked.
/// </summary>
public delegate void TileViewEntityEventDoubleClicked(SelectableComponent selection);
