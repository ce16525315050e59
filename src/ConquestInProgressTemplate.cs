/// <summary>
/// Holds the text keys, image path and Unix start and end times that ConquestInProgressTab
/// displays; the constructor sets defaults with both times at zero.
/// </summary>
public class ConquestInProgressTemplate {
	public string sideBarTextKey;
	public string headerTextKey;
	public string sideBarImage;
	public long startTime;
	public long endTime;
	
	public ConquestInProgressTemplate(){
		sideBarTextKey 	= "TW_ConquestInProgressText";
		headerTextKey  	= "TW_ConquestInProgressHeader";
		sideBarImage 	= "s3/AvEEnvironments_AllianceSidebar_Jan2014";
		startTime		= 0;
		endTime			= 0;
	}
}
