/// <summary>
/// A collection group tab was clicked.
/// </summary>
public delegate void CollectionGroupTabClicked(CollectionGroupTab tab);
