/// <summary>
/// Callback given the game UI panel that is being shown.
/// </summary>
public delegate void PanelShowCallback(GameUiPanel panel);
