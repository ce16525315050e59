/// <summary>
/// Declares the callback raised when an edit-mode building item slot is clicked.
/// </summary>
public delegate void EditModeBuildingItemClicked(EditModeBuildingItem slot);
