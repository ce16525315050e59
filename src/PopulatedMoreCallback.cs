/// <summary>
/// Receives the list of paged drag panel contents that were populated.
/// </summary>
public delegate void PopulatedMoreCallback(System.Collections.Generic.List<PagedDragPanelContents> objects);
