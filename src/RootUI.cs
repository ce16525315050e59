/*
 * Owns the single UI root and its stack of modal panels. FindRootUI caches the root found by name,
 * and FindOrCreateRootUI instantiates the root prefab when none exists, so the static entry points
 * work from anywhere. A new panel is either queued hidden behind the current one or pushed to the
 * top, which hides the current panel and puts it at the front of the queue. Update notices when
 * the current panel has been destroyed and pops the next one; once the queue is empty it hides the
 * shared background, restores the primary navigation context and raises OnAllPanelsClosed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using com.torvinex.panda.proto;

public delegate void PanelShowCallback(GameUiPanel panel);

public class RootUI : MonoBehaviour {
	
	/// <summary>
	/// Given to the root object in Awake; lookups search for it at scene top level with a leading
	/// slash.
	/// </summary>
	public const string NAME = "UIRootInst";

	public GameObject PanelBackground;
	
	/// <summary>
	/// The intro tween scales from this fraction of the panel's size back to full size.
	/// </summary>
	public float PanelPopupScaleUpStart = 0.9f;
	
	public float PanelPopupTweenTime = 0.4f;
	
	public double PanelPopupAlphaStart = 0.3;
	
	public EaseType PanelPopupEaseType = EaseType.EaseOutBack;
	
	public Camera uiCamera;

	private GameUiPanel currentPanel;
	/// <summary>
	/// Hidden panels waiting to be shown, front first; entries may already be destroyed, which
	/// PopPanelQueue skips.
	/// </summary>
	private List<GameUiPanel> panelsQueue = new List<GameUiPanel>();

	private UIPanelAlpha currentPanelAlpha;
	/// <summary>
	/// True from the first shown panel until the queue drains, so background and navigation changes
	/// happen once per run of panels.
	/// </summary>
	private bool hasPanel;
	
	private static RootUI root;	
	
	/// <summary>
	/// Result of the last raycast from IsTouchHittingUI, read by GetGameObjectUnderLastTouch.
	/// </summary>
	private static RaycastHit hit;
	
	public static event PanelShowCallback OnPanelShown;
	public static event System.Action OnAllPanelsClosed;

	public static bool HasPanels
	{
		get
		{
			RootUI root = FindOrCreateRootUI();
			return root.hasPanel || ( root.panelsQueue != null && root.panelsQueue.Count > 0 );
		}
	}
	
	public UIRoot UIRoot { get { return GetComponent<UIRoot>(); } }
	
	void Awake()
	{
		gameObject.name = NAME;
	}
	
	// Use this for initialization
	void Start () {
		UIUtils.SetActiveIfExists(PanelBackground, false);
		if ( PanelBackground ) {
			UIUtils.SetLocalZPosition(PanelBackground.transform, 40);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Unity's null check on a destroyed panel is what advances the queue: closing a panel
		// means destroying it.
		if ( hasPanel && !currentPanel ) {
			PopPanelQueue();
		}
	}

	GameObject CreateAndAddUIResource(string resourcePath) {
		GameObject go = (GameObject)Resources.Load(resourcePath);
		if ( go ) {
			// Parented under the UI camera so NGUI renders it with the rest of the interface.
			return NGUITools.AddChild(uiCamera.gameObject, go);
		} else {
			Logger.ErrorCh("asset", ErrorCode.ASSET_ERROR, "Failed to create UI resource: " + resourcePath);
			return null;
		}
	}
	
	public static GameObject AddGameObjectToRoot(string resourcePath) {
		RootUI root = FindOrCreateRootUI();
		return root.CreateAndAddUIResource(resourcePath).gameObject;
	}

	public static GameUiPanel GetCurrentPanel()
	{
		RootUI root = FindOrCreateRootUI();
		return root.currentPanel;
	}
	
	void ShowPanel(GameUiPanel panel)
	{
		currentPanel = panel;
		GameObject go = panel.gameObject;
		// Background and popup context are set only on the change from no panel to some panel;
		// later panels in the same run reuse them.
		if(!hasPanel) {

			hasPanel = true;
		
			UISprite bg = PanelBackground.GetComponent<UISprite>();
			if(bg && panel)
				bg.enabled = !panel.ShouldHideBackground();

			UIUtils.SetActiveIfExists(PanelBackground, true);
			Navigation nav = GameManager.instance.navigation;
			nav.SetContext(StateContext.Popup, go.name);
		}
		// Sent before any tween starts; OnFullyShown follows either when the tween completes or at
		// once without animation.
		go.SendMessage("OnPreShow", SendMessageOptions.DontRequireReceiver);
		if ( panel.Options.animateIn ) {
			// With the default 0.9, a panel at scale 1 animates from 0.9 up to 1.
			Vector3 startScale = go.transform.localScale * PanelPopupScaleUpStart;
			
			TweenParms tp = new TweenParms().Prop("localScale", startScale).Ease(PanelPopupEaseType);
			tp.OnComplete(() => { go.SendMessage("OnFullyShown", SendMessageOptions.DontRequireReceiver); });
			HOTween.From(go.transform, PanelPopupTweenTime, tp);
			
			UIPanelAlpha panelAlpha;
			
			// Any earlier alpha component is removed and a fresh one added for this intro.
			panelAlpha = go.GetComponent<UIPanelAlpha>();
			if ( panelAlpha ) {
				Destroy(panelAlpha);
				panelAlpha = null;
			}
			
			if ( go.GetComponent<UIPanel>() != null ) {
				panelAlpha = go.AddComponent<UIPanelAlpha>();
			}
			
			if ( panelAlpha != null ) {
				// Reuses the parameters built above, replacing the animated property with alpha
				// starting at PanelPopupAlphaStart on a linear ease.
				tp = tp.NewProp("alpha", PanelPopupAlphaStart).Ease(EaseType.Linear);
				HOTween.From(panelAlpha, PanelPopupTweenTime, tp);
			}
		} else {
			go.SendMessage("OnFullyShown", SendMessageOptions.DontRequireReceiver);
		}
		if ( OnPanelShown != null ) {
			OnPanelShown(panel);
		}
	}

	GameUiPanel CreateAndQueuePanelResource(string resourcePath, PanelOptions options) {
		GameUiPanel panel = LoadPanelAtPath(resourcePath, options);
		if ( panel ) {
			GameObject go = panel.gameObject;
			// With a panel already showing, the new one waits hidden at the back of the queue.
			if ( currentPanel != null ) {
				go.SetActive(false);
				panelsQueue.Add(go.GetComponent<GameUiPanel>());
			} else {
				ShowPanel(go.GetComponent<GameUiPanel>());
			}
			return go.GetComponent<GameUiPanel>();
		} else {
			Logger.ErrorCh("UI", ErrorCode.GAME_UI_PANEL_ERROR, "Could not find game panel for resource path " + resourcePath);
			return null;
		}
	}
			
	GameUiPanel CreateAndAddPanelResourceToTop(string resourcePath, PanelOptions options) {
		GameUiPanel panel = LoadPanelAtPath(resourcePath, options);
		if ( panel ) {
			if ( currentPanel ) {
				// The covered panel's alpha is set to full before hiding, so an interrupted intro
				// fade does not persist when it returns.
				UIPanelAlpha panelAlpha = currentPanel.GetComponent<UIPanelAlpha>();
				if ( panelAlpha != null) {
					panelAlpha.alpha = 1f;
					panelAlpha.UpdateAlpha();
				}
				currentPanel.gameObject.SetActive(false);
				// Inserted at the front so it is the next panel shown after the new one is
				// destroyed.
				panelsQueue.Insert(0, currentPanel);
				currentPanel = null;
			}
			ShowPanel(panel);
			return panel;
		} else {
			Logger.ErrorCh("UI", ErrorCode.GAME_UI_PANEL_ERROR, "Could not find game panel for resource path " + resourcePath);
			return null;
		}
	}

	GameUiPanel LoadPanelAtPath(string resourcePath, PanelOptions options) {
		GameObject go = NGUITools.AddChild(uiCamera.gameObject, (GameObject) ResourcesCache.Load(resourcePath));
		if ( go != null ) {
			GameUiPanel panel = go.GetComponent<GameUiPanel>();
			if ( panel == null ) {
				panel = go.AddComponent<GameUiPanel>();
			}
			// Without options the panel gets a default PanelOptions built with true.
			panel.Options = options != null ? options : new PanelOptions(true);
			return panel;
		} else {
			return null;
		}
	}

	void PopPanelQueue()
	{
		// Nothing is popped during a scene transition; hasPanel stays true, so Update retries on
		// later frames.
		if (panelsQueue.Count > 0 && !SceneTranistion.IsInProgess()) {
			GameUiPanel panel = null;
		
			// Discards destroyed entries until a live panel is found or the queue runs out.
			while (panel == null && panelsQueue.Count > 0) {
				panel = panelsQueue[0];
				panelsQueue.RemoveAt(0);
			}
			if ( panel ) {
				// A panel that declines to show is asked to close instead; once destroyed, a later
				// Update pops the next one.
				if (panel.ShouldShow()) {
					ShowPanel(panel);
					// ShowPanel runs now, while the object itself is reactivated one frame later
					// by the coroutine.
					CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(DisplayPanel(panel));
				} else {
					ClosePanel(panel);
				}
			}
		}
		else if (hasPanel && panelsQueue.Count == 0) {

			hasPanel = false;
			UIUtils.SetActiveIfExists(PanelBackground, false);
			Navigation nav = GameManager.instance.navigation;
			
			// Dialog and tooltip contexts are left in place rather than popped.
			if(nav.Context != StateContext.Dialog && nav.Context != StateContext.Tooltip)
				nav.PopToPrimaryContext();
			
			if ( OnAllPanelsClosed != null ) {
				OnAllPanelsClosed();
			}
		}
	}
	
	IEnumerator DisplayPanel(GameUiPanel panel) {
		yield return null;
		panel.gameObject.SetActive(true);
	}
	
	void ClosePanel(GameUiPanel panel) {
		if ( panel != null ) {
			CloseResult result = new CloseResult();
			// A panel can handle the background close itself by setting done on the result;
			// otherwise its Close method is called if it has one.
			panel.SendMessage("CloseFromBackground", result, SendMessageOptions.DontRequireReceiver);
			if ( ! result.done ) {
				panel.SendMessage("Close", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public void PanelBackgroundClicked() {
		ClosePanel(currentPanel);
	}

	void DoCloseCurrentPanel() {
		if ( currentPanel != null ) {
			Destroy(currentPanel.gameObject);
		}
	}
	
	void DoClearAllPanels() {
		// Clearing the queue as well stops Update from popping a queued panel once the current one
		// is destroyed.
		CloseCurrentPanel();
		
		// Make sure no panels are added if a panel closes a panel (as is the case with Battle Panels)
		if(panelsQueue != null) 
			panelsQueue.Clear();
	}

	public Vector2 GetRenderPixelSize()
	{
		Camera pixelCam = uiCamera.GetComponent<Camera>();
		int width = pixelCam.pixelWidth;
		int height = pixelCam.pixelHeight;
		
		// Calculate the scaling factor
		float scalingFactor = (float)UIRoot.activeHeight / (float)height;
		
		// Calculate actual pixel size based on scaling factor
		float pixelWidth = (width * scalingFactor);
		float pixelHeight = (height * scalingFactor);
		return new Vector2(pixelWidth, pixelHeight);
	}
	
	public static RootUI FindOrCreateRootUI()
	{
		RootUI rootUI = FindRootUI();
		if ( ! rootUI ) {
			// Instantiation runs the prefab's Awake, which renames it so later lookups by name
			// find it.
			GameObject uiroot = (GameObject) Object.Instantiate(Resources.Load("UI/UIRootPref"));
			rootUI = root = uiroot.GetComponent<RootUI>();
		}
		return rootUI;
	}
	
	public static RootUI FindRootUI()
	{
		// Unity's null check also rejects a cached root that has since been destroyed.
		if ( root )	return root;
		
		GameObject rootgo = GameObject.Find("/" + NAME);
		if ( rootgo ) {
			return (root = rootgo.GetComponent<RootUI>());
		} else {
			return null;
		}
	}
	
	/// <summary>
	/// Cues a panel
	/// </summary>
	/// <returns>The panel on success, or null otherwise</returns>
	/// <param name="resourcePath">Resource path.</param>
	public static GameUiPanel QueuePanelOnRoot(string resourcePath, PanelOptions option=null) {
		RootUI rootUI = FindOrCreateRootUI();
		return rootUI.CreateAndQueuePanelResource(resourcePath, option);
	}

	/// <summary>
	/// Adds to Panel to the top of the root, hiding and re-queueing whatever panel was there previously.
	/// </summary>
	/// <returns>The panel on success, or null otherwise</returns>
	/// <param name="resourcePath">Resource path.</param>
	public static GameUiPanel AddPanelToTopOfRoot(string resourcePath, PanelOptions option=null) {
		RootUI rootUI = FindOrCreateRootUI();
		return rootUI.CreateAndAddPanelResourceToTop(resourcePath, option);
	}
	
	public static void ClearAllPanels() {
		RootUI rootUI = FindOrCreateRootUI();
		if ( rootUI != null ) {
			rootUI.DoClearAllPanels();
		}
	}
	
	public static void CloseCurrentPanel()
	{
		RootUI rootUI = FindOrCreateRootUI();
		if ( rootUI != null ) {
			rootUI.DoCloseCurrentPanel();
		}
	}
	
	public static bool IsTouchHittingUI()
	{
		// Raycasts at the current mouse position and keeps the hit for
		// GetGameObjectUnderLastTouch.
		return ( UICamera.Raycast(Input.mousePosition, out hit) );
	}
	
	public static GameObject GetGameObjectUnderLastTouch()
	{
		GameObject go = null;
		if ( hit.collider != null && hit.collider.gameObject != null ) {
			go = hit.collider.gameObject;
		}
		return go;
	}
	
	public static UICamera FindUICamera()
	{
		// Unlike most helpers here this never creates the root, so without one the interaction
		// toggles below do nothing.
		GameObject rootGO = GameObject.Find( "/" + NAME );
		
		if ( rootGO ){
			return rootGO.GetComponent<RootUI>().uiCamera.GetComponent<UICamera>();
		}
		
		return null;
	}
	
	public static void EnableUIInteraction() {
		UICamera camera = FindUICamera();
		if ( camera ) {
			camera.enabled = true;
		}
	}

	public static void DisableUIInteraction() {
		UICamera camera = FindUICamera();
		if ( camera ) {
			camera.enabled = false;
		}
	}
	
	public static void AndroidBackButtonClicked() {
		// Uses FindRootUI, so a back press never creates a root.
		RootUI rootUI = FindRootUI();
		if ( rootUI != null ) {
			rootUI.DoAndroidBackButtonClicked();
		}
	}
	
	private void DoAndroidBackButtonClicked() {
		// Order of handling: login prompt first, then the current panel, where shop panels handle
		// back themselves, and with no panel a quit confirmation.
		if ( LoginPrompt.Exists() ) {
			LoginPrompt.Hide();
		} else if ( currentPanel != null ) {

			if( currentPanel is ShopPanel )
			{
				ShopPanel sp = currentPanel as ShopPanel;
				sp.AndroidBackClicked();
			} 
			else
			{
				PanelBackgroundClicked();
			}
		} else {
			ConfirmQuitGamePanel.CreateAndAddToRoot();
		}
	}

}
