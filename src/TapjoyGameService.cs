/*
 * Sets up the Tapjoy service. Initialize creates a GameObject carrying a TapjoyInterface, whose
 * Start connects to Tapjoy. PostInitialize registers the tapjoy viral action with the virals
 * service and tries to make it the default. Reconnect repeats that default check and asks the
 * interface to connect again. The nested TapJoyViralAction looks up this service when triggered
 * and shows the offer wall through its interface.
 */
using System;

using Random = UnityEngine.Random;

using com.torvinex.panda.proto;

public class TapjoyGameService : IGameService
{
	/// <summary>
	/// The same key registers the action and finds its template in the config, so the two must
	/// match.
	/// </summary>
	private const string VIRAL_ACTION_TAPJOY = "tapjoy";

	private const string TAPJOY_INTERFACE_GAME_OBJECT = "TapjoyInterface";
	
	private UnityEngine.GameObject tapjoyGameObject;
	private TapjoyInterface tapjoyInterface;

	public TapjoyGameService() {
	}
	
	public void Initialize() {
		Logger.InfoCh("Tapjoy", "Initializing TapjoyGameService.");

		CreateTapjoyInterface();			
	}
	
	public void PostInitialize() {
		Logger.InfoCh("Tapjoy", "PostInitializing TapjoyGameService.");
		
		RegisterViralAction();
		SetTapjoyViralAsDefault();
	}
	
	public void Reconnect() {
		SetTapjoyViralAsDefault();
		if (tapjoyInterface != null) {
			tapjoyInterface.TryConnect();

		}
	}
	

	private void CreateTapjoyInterface() {
		Logger.InfoCh("Tapjoy", "Creating Tapjoy interface.");
		
		tapjoyGameObject = new UnityEngine.GameObject(TAPJOY_INTERFACE_GAME_OBJECT);
		// Adding the component lets its Start run later, and that Start connects to Tapjoy.
		tapjoyInterface = tapjoyGameObject.AddComponent<TapjoyInterface>();
	}
	
	private void RegisterViralAction() {
		Logger.InfoCh("Tapjoy", "Registering Tapjoy viral action.");
		
		ViralsGameService viralGameService = GameServiceManager.GetService<ViralsGameService>();
		if(viralGameService != null) {
			viralGameService.RegisterViral(VIRAL_ACTION_TAPJOY, new TapJoyViralAction());
		}else {
			Logger.WarnCh("Tapjoy", "Couldn't register viral action as there is no viral service.");
		}
	}
	
	private void SetTapjoyViralAsDefault() {
		Logger.InfoCh("Tapjoy", "Setting Tapjoy viral action as default action.");
		
		ViralsGameService viralGameService = GameServiceManager.GetService<ViralsGameService>();
		if(viralGameService != null) {
			// The default is set only when a template with this action exists, a profile exists
			// and the user can claim it; otherwise it logs and leaves the default alone.
			ViralTemplate template = GameManager.instance.gameConfig.virals.Find(p => p.action == VIRAL_ACTION_TAPJOY);
			if(GameManager.instance.profileDoNotCreate != null) {
				if(template != null) {
					if(viralGameService.CanUserClaimViral(GameManager.instance.profileDoNotCreate, template)) {
						viralGameService.SetDefaultViral(template);
					}else {
						Logger.DebugCh("Tapjoy", "Didn't set default viral as it wasn't available to the user.");
					}
				}else {
					Logger.DebugCh("Tapjoy", "Didn't set default viral as there was no profile.");
				}
			}else {
				Logger.WarnCh("Tapjoy", "Couldn't set default viral as there is no user profile.");
			}
		}
	}

	public TapjoyInterface Interface {
		get { return tapjoyInterface; }
	}

	private class TapJoyViralAction : IViralAction
	{
		public TapJoyViralAction()
		{
		}
		
		public bool TryDoAction(ViralTemplate viralTemplate)
		{
			Logger.InfoCh("Tapjoy", "Doing tapjoy viral action.");
			bool tryDoAction = false;
			
			TapjoyGameService tapjoyService = GameServiceManager.GetService<TapjoyGameService>();
			// False when the interface is not connected, telling the caller that no offers were
			// shown.
			tryDoAction = tapjoyService.Interface.ShowOffers();

			return tryDoAction;
		}
	}
}
