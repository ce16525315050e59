/// <summary>
/// Holds whether maintenance mode is on, and its message.
/// </summary>
public class MaintenanceInfo {

	public bool maintenanceMode;
	public string maintenanceMessage;
}
