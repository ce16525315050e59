/*
 * Unity component that renders a GameWorld. It creates a view GameObject for each tilemap entity:
 * the existing ones at setWorld and later ones through onEntityAdded. It drives the IsoCamera's
 * zoom bounds, panning and entity focus. It owns a lazily created NGUI panel under the root UI
 * camera, which holds world-tracking widgets grouped into visualisation layers. The last instance
 * to run Awake is exposed through the static current. RootUI events pause rendering and scrolling
 * when a panel opens and resume them when all panels close, while LateUpdate keeps the UI panel
 * scaled and placed against the world camera.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class WorldView : MonoBehaviour 
{
	/// <summary>
	/// Duration passed to the camera zoom and pan when an entity is focused from UI.
	/// </summary>
	private const float EntityFocusTime = 0.5f;
	private const int SWITH_TO_STATIC_DELAY = 5; // amount of frames to wait after stopping position sync
	// Screen shake
	public ScreenShakeViewComponent ScreenShaker;
	public IsoCamera isoCamera;
	public Camera Camera;

	public GameObject GameRunner;
	public GameObject Hud;

	/// <summary>
	/// Counts down once per panel update while no editor move is in progress. Widgets become static
	/// only at zero, so after a move ends they stay dynamic for five more updates.
	/// </summary>
	private int switchToStaticDelay = SWITH_TO_STATIC_DELAY;

	// Scrolling
	public bool Scrollable { get; private set; }

	/// <summary>
	/// Set by PauseRender and cleared by ResumeRender; while true, panel updates are skipped.
	/// </summary>
	public bool PausedRendering { get; private set; }

	// Battle manager
	private BattleManager _battleManager;

	// Game world
	private GameWorld _world;
	
	// Last added view, for animation
	private GameObject lastAddedEntityView;

	/// <summary>
	/// Assigned in Awake and read through current.
	/// </summary>
	public static WorldView _currentTileWorld;
	public WorldEditor Editor { get; private set; }

	
	public GameObject bgSprite;
	public DirectionEditor DirectionEditor {get; private set;}

	private TileEntity scheduledSelectionOnAdd;

	private FireWallSequencer fireWallSequencer;
	
	private Camera uiCam;
	public float UIOrthographicSize = 8; // make widget look good on different screens

	/// <summary>
	/// Per-frame cache for IsTroopCampFull, reset to Unknown in every Update.
	/// </summary>
	private Trigit isTroopCampFull = Trigit.Unknown;
	
	//--------------------------------------------------------------------------------------------------------------------//
	// static access
	public static WorldView current
	{
		get{ 
			return _currentTileWorld;
		}
	}

	/// <summary>
	/// Entity currently focused from UI. uiFocusStartZoom keeps the zoom from before the first
	/// focus so that DeFocusEntityFromUI can restore it.
	/// </summary>
	private TileEntity uiFocusedEntity = null;
	private float uiFocusStartZoom;
	private Vector3 uiFocusStartPosition;

	// Visualisation layer root
	private VisualisationLayer currentLayer = VisualisationLayer.Default;

	/// <summary>
	/// While true, CanProcessWorldUiInteraction reports false.
	/// </summary>
	public bool IsDoingMultiselect = false;

	private void Awake()
	{
		_currentTileWorld = this;
		Scrollable = true;

		Camera.nearClipPlane = -300 ;

		// Added in Awake, so Editor exists before entity views are built and before panel updates
		// read IsMoveInProgress.
		Editor = gameObject.AddComponent<WorldEditor>();
		DirectionEditor = gameObject.AddComponent<DirectionEditor>();
	}

	private void Start()
	{
		// Both subscriptions are removed in OnDestroy.
		RootUI.OnAllPanelsClosed += OnAllPanelsClosed;
		RootUI.OnPanelShown += OnPanelShown;
		
		// Setup your bounds
		string zoomRangeJson = null;

		if(PandaDevice.IsTablet)
			zoomRangeJson = GameManager.instance.gameConfig.globalSettings.tabletWorldZoomRange;
		else
			zoomRangeJson = GameManager.instance.gameConfig.globalSettings.phoneWorldZoomRange;
		
		// Bounds apply only when the parsed minimum is positive and not above the maximum;
		// otherwise the camera keeps its existing limits. For example (0.5, 2) is applied, while
		// (0, 2) or (3, 2) is ignored.
		Vector2 zoomRange = StringUtils.GetFloatRangeFromString(zoomRangeJson);
		
		if(zoomRange.x > 0 && zoomRange.y >= zoomRange.x)
		{
			isoCamera.minZoom = zoomRange.x;
			isoCamera.maxZoom = zoomRange.y;
		}

		if(isoCamera)
		{
			// Dragging is allowed only when the touch is not over UI.
			isoCamera.IsDraggableHandle = new IsoCameraDraggable(IsDraggableHandle);	
		}
	}

	/// <summary>
	/// Pans to the command center only when the feature flag is on, the camera and tilemap exist
	/// and the world is not a replay. Called from setWorld after FlyIn.
	/// </summary>
	private void PanToCastle ()
	{
		if(GameManager.HasInstance()
			&& GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.PanToCastleOnLoad)
			&& isoCamera != null
			&& (_world != null && _world.mode != TileWorldMode.Replay)
			&& _world.tilemap != null)
		{
			TileEntity storage = _world.tilemap.commandCenter;
			if(storage != null)
			{
				Vector3 commandCenterPos = storage.GetRenderPosition(storage.GetTilePos());
				isoCamera.SoftPanToPosition(commandCenterPos.x, commandCenterPos.z, true, -1f, true);
			}
		}
	}
	
	public void Update()
	{
		// Forces IsTroopCampFull to recompute on its first call each frame.
		isTroopCampFull = Trigit.Unknown;
	}
	
	public void LateUpdate()
	{
		// LateUpdate runs after all Update calls, so camera movement made in Update this frame is
		// already applied.
		if(uiPanel && !PausedRendering) // hmm should this run even if paused unless blur hides panel?
		{
			DoUiPanelUpdate();
		}
	}
	
	private void OnUIPanelUpdateFromGUI()
	{
		if(!PausedRendering)
		{
			DoUiPanelUpdate();
		}
	}
	
	/// <summary>
	/// Scales the panel by UIOrthographicSize over the world camera's orthographicSize, e.g. 8 / 16
	/// gives 0.5 when zoomed out. It then moves the panel to the screen position of the world
	/// origin as seen through the UI camera. uiCam is set by the UIPanel getter, the only place
	/// that creates uiPanel.
	/// </summary>
	private void DoUiPanelUpdate()
	{
		Transform uiPanelT = uiPanel.transform;

		// scale based on camera zoom and desired screen size
		uiPanelT.localScale = Vector3.one * (UIOrthographicSize / Camera.orthographicSize);

		// position based on world
		Vector3 screenPoint = Camera.WorldToScreenPoint(Vector3.zero);
		screenPoint = uiCam.ScreenToWorldPoint(screenPoint);
		screenPoint.z = 1;
		uiPanelT.position = screenPoint;

		// update widgets for editor
		if(!Editor.IsMoveInProgress)
		{
			if(switchToStaticDelay > 0)
				switchToStaticDelay--;
		}
		else
		{
			switchToStaticDelay = SWITH_TO_STATIC_DELAY;
		}

		uiPanel.widgetsAreStatic = switchToStaticDelay <= 0;
	}

	/// <summary>
	/// Called before a tracking widget is created, so widgets are treated as dynamic for the next
	/// five updates.
	/// </summary>
	private void InvalidateUIPanel()
	{
		// restart static delay + turn of widget statics
		switchToStaticDelay = SWITH_TO_STATIC_DELAY;
		if(uiPanel)
		{
			uiPanel.widgetsAreStatic = false;
		}
	}

	/// <summary>
	/// When this object is active, an opening panel disables scrolling and pauses rendering, with
	/// the panel's blur choice deciding whether the world is deactivated too. Non-blurring panels
	/// hide the HUD whether or not this object is active.
	/// </summary>
	void OnPanelShown(GameUiPanel panel)
	{
		if(this.gameObject.activeInHierarchy)
		{
			DisableScrolling();
			PauseRender(panel.ShouldShowBlur());
		}

		if(!panel.ShouldShowBlur())
		{
			UIUtils.SetActiveIfExists(this.Hud, false);
		}
	}
	
	void OnAllPanelsClosed()
	{
		ResumeRenderingFromUIBlocker();
	}
	
	/// <summary>
	/// Does nothing unless rendering is paused. Otherwise it restores scrolling, rendering and the
	/// HUD, and releases any UI entity focus.
	/// </summary>
	public void ResumeRenderingFromUIBlocker() // using this one name to make clear why this behaviour would be needed
	{
		if(PausedRendering)
		{
			EnableScrolling();
			ResumeRender();
			UIUtils.SetActiveIfExists(this.Hud, true);
			DeFocusEntityFromUI();
		}
	}
	
	private bool IsDraggableHandle()
	{
		return !RootUI.IsTouchHittingUI();
	}

	/// <summary>
	/// True only when the camera is idle, the touch misses UI and no multiselect is active.
	/// </summary>
	public bool CanProcessWorldUiInteraction
	{
		get
		{
			return !IsCameraDraggingOrZooming && 
				!RootUI.IsTouchHittingUI() && !IsDoingMultiselect;
		}
	}

	public bool IsCameraDraggingOrZooming
	{
		get
		{
			return isoCamera && isoCamera.IsDraggingOrZooming;
		}
	}

	/// <summary>
	/// Builds views for all current entities first, then subscribes for later ones. OnDestroy
	/// unsubscribes from whichever world is set at that time.
	/// </summary>
	public void setWorld(GameWorld world)
	{
		if(_world != null)
		{
			Debug.LogError("World already set for TileWorldComponent.");
		}

		_world = world;
		
		// Iterate through entities and create renderables
		_world.tilemap.ForEachEntity(HandleWorldOnEntityAdded);
		_world.tilemap.onEntityAdded += HandleWorldOnEntityAdded;

		// create a buildable mask GameObject hugging the camera
		GameObject nodeployGO = new GameObject("nodeploy");
		nodeployGO.transform.parent = this.gameObject.transform;
		TileViewUtils.PushAwayFromCamera(nodeployGO, 120, Camera);
		nodeployGO.AddComponent<WorldNoDeployGrid>();

		// initial pos
		if(world.justUpgradedCanvasSize)
		{
			world.justUpgradedCanvasSize = false;
						
			TilePosition size = world.size;
			isoCamera.HardPanToPosition(size.x * 0.5f, size.y * 0.5f, true, 0.1f);
			isoCamera.ZoomToLevel(isoCamera.GetMaxZoom(), 0.1f);
		}
		else
		{
			isoCamera.FlyIn();	
		
			PanToCastle(); 
		}
	}

	/// <summary>
	/// In PVE battles, the node template's "nozoom" and "nopan" tags switch off camera zoom and
	/// pan. Nothing in this class switches them back on.
	/// </summary>
	public void SetBattleManager(BattleManager manager)
	{
		_battleManager = manager;

		// Apply node limitations
		if(_battleManager.IsPVE())
		{
			var node = _battleManager.GetBattleNode();

			if(node != null)
			{
				if(NodeTemplateHelper.HasTag(node.nodeTemplate, "nozoom"))
				{
					isoCamera.canZoom = false;
				}

				if(NodeTemplateHelper.HasTag(node.nodeTemplate, "nopan"))
				{
					isoCamera.canPan = false;
				}
			}
		}
	}

	private void OnDestroy()
	{
		RootUI.OnAllPanelsClosed -= OnAllPanelsClosed;
		RootUI.OnPanelShown -= OnPanelShown;

		if(_world != null)
		{
			_world.tilemap.onEntityAdded -= HandleWorldOnEntityAdded;
		}
	}

	public GameWorld world
	{
		get { return _world; }
	}

	public BattleManager battleManager
	{
		get { return _battleManager; }
	}

	// Init entity render
	private void HandleWorldOnEntityAdded(TileEntity entity)
	{
		try
		{
			GameObject prefab = entity.GetGameObjectPrefab(world.IsFriendlyMode);

			if(prefab)
			{
				GameObject go = (GameObject)Instantiate(prefab);
				entity.PopulateGameObject(go, _world.mode);

				go.transform.parent = this.gameObject.transform;
				TileViewUtils.FaceToWorldCamera(go.transform);

				//--------------- SELECTION BUILDING --------------------//
				if(entity.template is BuildingTemplate)
				{
					lastAddedEntityView = go;

					if(scheduledSelectionOnAdd == entity)
					{
						Editor.SetSelection(lastAddedEntityView.GetComponent<SelectableComponent>());
						scheduledSelectionOnAdd = null;
					} 
				}
			}
		}
		catch(Exception e)
		{
			Logger.ErrorCh("world", ErrorCode.ASSET_ERROR, "Error initialising view of entity " + entity + " : " + e.ToString());
		}
	}

	/// <summary>
	/// Carries the editor selection over to the new view through scheduledSelectionOnAdd, which
	/// HandleWorldOnEntityAdded honours only for buildings.
	/// </summary>
	public void RebuildEntityView(TileEntityViewComponent view)
	{
		var entity = view.TileEntity;
		
		if(Editor.CurrentSelection && view.gameObject == Editor.CurrentSelection.gameObject)
		{
			scheduledSelectionOnAdd = entity;
		}

		// Unity's Destroy takes effect at the end of the frame, so the old child is still present
		// for searches during this frame.
		Destroy(view.gameObject);
		
		HandleWorldOnEntityAdded(entity);
	}

	/// <summary>
	/// Clears the selection now and marks the entity to be selected when its view is next created.
	/// </summary>
	public void setSelectionOnAdd(TileEntity tileEntity)
	{
		this.scheduledSelectionOnAdd = tileEntity;
		this.Editor.SetSelection(null);
	}

	/// <summary>
	/// Selects the first direct child view showing the entity. When there is no view or it has no
	/// SelectableComponent, it returns null and leaves the selection unchanged.
	/// </summary>
	public SelectableComponent FindAndSetSelectionToEntity(TileEntity tileEntity)
	{
		// Horrible O(n) search through all childs in world
		// because we need SelectableComponent, not TileEntityViewComponent - extractable?
		TileEntityViewComponent view = FindTileEntityView(
			delegate(TileEntityViewComponent entityView) 
			{
				return entityView.TileEntity == tileEntity;
			});

		if (view)
		{
			SelectableComponent sc = view.gameObject.GetComponent<SelectableComponent>();
			
			if(sc != null)
			{
				Editor.SetSelection(sc);
				return sc;
			}
		}
		return null;
	}

	/// <summary>
	/// The selection changes only if at least one selectable view was found. It is then replaced
	/// unless additive is true.
	/// </summary>
	public void FindAndSetSelectionToEntities(List<TileEntity> entities, bool additive = false)
	{
		List<SelectableComponent> scs = new List<SelectableComponent>();
		
		foreach (TileEntity tileEntity in entities)
		{
			// Horrible O(n) search through all childs in world
			// because we need SelectableComponent, not TileEntityViewComponent - extractable?
			TileEntityViewComponent view = FindTileEntityView(
				delegate(TileEntityViewComponent entityView) 
				{
					return entityView.TileEntity == tileEntity;
				});
			if (view)
			{
				SelectableComponent sc = view.gameObject.GetComponent<SelectableComponent>();
			
				if(sc != null)
				{
					scs.Add(sc);
				}
			}
		}

		if(scs.Count > 0)
		{
			if(!additive)
			{
				Editor.SetSelection(null);
			}
			
			Editor.AddSelections(scs);
		}
	}

	public void SetSelectionToLastAddedItem() 
	{
		if(lastAddedEntityView)
			Editor.SetSelection(lastAddedEntityView.GetComponent<SelectableComponent>());
	}

	/// <summary>
	/// Scrollable mirrors the camera's enabled state; with no camera, only the flag changes.
	/// </summary>
	public void DisableScrolling()
	{
		Scrollable = false;
		if(isoCamera)
		{
			isoCamera.enabled = false;
		}
	}

	public void EnableScrolling()
	{
		Scrollable = true;
		if(isoCamera)
		{
			isoCamera.enabled = true;
		}
	}
	
	

	public delegate bool FindEntityHandler(TileEntityViewComponent view);


	/// <summary>
	/// Checks only direct children of this object, in sibling order, and returns the first
	/// TileEntityViewComponent the handler accepts.
	/// </summary>
	public TileEntityViewComponent FindTileEntityView(FindEntityHandler handler)
	{
		TileEntityViewComponent result;
		foreach (Transform child in this.gameObject.transform) {
			//See if this child has SelectableComponent
			result = child.GetComponent<TileEntityViewComponent>();

			if (result && handler(result))
			{
				return result;
			}
		}
		//Return null if nothing is found
		return null;
	}

	/// <summary>
	/// Also searches the direct children of Editor.MovingLayer. The this check is Unity's
	/// destroyed-object test, so a destroyed WorldView returns null.
	/// </summary>
	public TileEntityViewComponent FindViewForEntity (TileEntity entity)
	{
		if(this)
		{
			for( int i=0; i<gameObject.transform.childCount; ++i)
			{
				Transform child = gameObject.transform.GetChild(i);
				TileEntityViewComponent result = child.GetComponent<TileEntityViewComponent>();
				if(result && result.TileEntity == entity)
				{
					return result;
				}
			}

			if(Editor)
			{
				// check in moving layer
				for( int i=0; i<Editor.MovingLayer.transform.childCount; ++i)
				{
					Transform child = Editor.MovingLayer.transform.GetChild(i);
					TileEntityViewComponent result = child.GetComponent<TileEntityViewComponent>();
					if(result && result.TileEntity == entity)
					{
						return result;
					}
				}
			}		
		}
		
		return null;
	}

	public WorldUIPointer GetOrCreateUIPointer()
	{
		return GetComponent<WorldUIPointer>() ?? gameObject.AddComponent<WorldUIPointer>();
	}
	
	public void FlyIn()
	{
		if(isoCamera)
		{
			this.isoCamera.FlyIn();
		}
	}

	public void FlyOut()
	{
		if(isoCamera)
		{
			this.isoCamera.FlyOut();
		}
	}

	public void ZoomOut() {
		if(isoCamera)
			isoCamera.ZoomOut(1.0f);
	}

	/// <summary>
	/// Repeated calls do nothing until ResumeRender. With blur, camera rendering is paused and
	/// current's object is deactivated; without blur, only the UI panel is hidden.
	/// </summary>
	public void PauseRender(bool useBlur = true)
	{
		if(!PausedRendering)
		{
			this.PausedRendering = true;

			// disable camera rendering, but keep ui and airsplash on.
			if(useBlur)
			{
				this.isoCamera.PauseRender();
			}

			if(uiPanel)
				uiPanel.gameObject.SetActive(false);
			
			if(useBlur)
			{
				current.gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Undoes either pause mode the same way: it resumes the camera and reactivates the panel and
	/// current's object even if they were not turned off.
	/// </summary>
	public void ResumeRender()
	{
		if(this.PausedRendering)
		{
			this.PausedRendering = false;

			this.isoCamera.ResumeRender();

			if(uiPanel)
				uiPanel.gameObject.SetActive(true);
			
			current.gameObject.SetActive (true);
		}
	}
	
	/// <summary>
	/// A null shader disables the effect. If the camera has no CameraShaderEffect, nothing changes.
	/// </summary>
	public void SetCameraShader(Shader shader)
	{
		CameraShaderEffect effect = Camera.GetComponent<CameraShaderEffect>();
		if(effect)
		{
			if(shader)
			{
				effect.SetShader(shader);
				effect.enabled = true;
			}
			else
			{
				effect.enabled = false;
			}
		}	
	}
	
	private UIPanel uiPanel;
	
	/// <summary>
	/// On first access it creates a TileWorldUI child of the root UI camera, on that camera's
	/// layer, with a UIPanel, and caches the camera for DoUiPanelUpdate. Until then uiPanel is null
	/// and LateUpdate skips panel updates.
	/// </summary>
	public UIPanel UIPanel {
		get{
			if(!uiPanel)
			{
				GameObject rootUIParent = RootUI.FindOrCreateRootUI().uiCamera.gameObject;

				GameObject root =  NGUITools.AddChild(RootUI.FindOrCreateRootUI().uiCamera.gameObject);
				root.name = "TileWorldUI";
				Transform t = root.transform;
				
				t.parent = rootUIParent.transform;
				t.localPosition = new Vector3(0f,0f,100f); // arbitrary really
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;

				root.layer = rootUIParent.layer;
				
				uiPanel = root.AddComponent<UIPanel>();
				uiCam = RootUI.FindOrCreateRootUI().uiCamera.GetComponent<Camera>();
			}
			return uiPanel;
		}
	}
	
	/// <summary>
	/// Filled lazily by GetLayer, with one root under the UI panel per layer.
	/// </summary>
	private Dictionary<VisualisationLayer, GameObject> visualisationLayers = null;
	
	/// <summary>
	/// Instantiates the resource under a new root in the layer and attaches a WorldToUITracker
	/// aimed at t. A positive tileSize offsets the target by half of it in -x and +z, e.g. 4 gives
	/// (-2, 0, 2).
	/// </summary>
	public GameObject CreateTrackingUI(string resourcePath, Transform t,  int tileSize=0, VisualisationLayer layer = VisualisationLayer.Default)
	{
		InvalidateUIPanel();

		GameObject parent = GetLayer(layer);
		GameObject root  = NGUITools.AddChild(parent);

		GameObject sourceUIGO = ResourcesCache.Load (resourcePath) as GameObject;
		GameObject uiGo = (GameObject)GameObject.Instantiate(sourceUIGO);
		uiGo.transform.parent = root.transform;
		uiGo.transform.localScale = new Vector3(1f,1f,1f);
		uiGo.transform.localPosition = new Vector3(0f,0f,0f);
		uiGo.layer = root.layer;
				
		WorldToUITracker tracker = root.AddComponent<WorldToUITracker>();
		tracker.ChildObject = uiGo;

		Vector3 offset = tileSize>0 ? new Vector3(-0.5f*(float)tileSize, 0, 0.5f*(float)tileSize) : Vector3.zero;
		tracker.PointToTransform(t, offset);

		return uiGo;
	}

	public T CreateTrackingUI<T>(string resourcePath, Transform t,  int tileSize=0, VisualisationLayer layer = VisualisationLayer.Default) where T : Component
	{
		GameObject go = CreateTrackingUI(resourcePath, t, tileSize, layer);
		return go.GetComponent<T>();
	}
	
	/// <summary>
	/// Creates each layer root on first request under the UI panel, which is itself created if
	/// needed. The root is active only if it is the visible layer; later requests return the cached
	/// root.
	/// </summary>
	public GameObject GetLayer(VisualisationLayer layer)
	{
		if(visualisationLayers == null)
		{
			visualisationLayers = new Dictionary<VisualisationLayer, GameObject>();
		}
		
		if(visualisationLayers.ContainsKey(layer))
		{
			return visualisationLayers[layer];
		}

		var obj = this.UIPanel.gameObject; // auto controls world UI

		if(obj != null)
		{
			GameObject root  = NGUITools.AddChild(obj);
			root.name = "" + layer;
		
			this.visualisationLayers[layer] = root;
			root.SetActive(currentLayer == layer);
			return root;
		}

		Logger.ErrorCh("UI", ErrorCode.VIS_LAYER_ERROR, "Tried to get layer " + layer + " and failed");
		return null;
	}
	
	/// <summary>
	/// Stores the layer even before any roots exist, so roots created later by GetLayer start with
	/// the right visibility.
	/// </summary>
	public void SetVisibleLayer(VisualisationLayer layer)
	{
		currentLayer = layer;

		if(visualisationLayers != null)
		{
			foreach(KeyValuePair<VisualisationLayer, GameObject> pair in visualisationLayers)
			{
				if(pair.Value != null)
				{
					pair.Value.SetActive(pair.Key == layer);
				}
			}
		}
	}

	/// <summary>
	/// Default goes to None, Levels goes to Default, and any other layer, None included, goes to
	/// Levels.
	/// </summary>
	public void CycleVisibleLayer()
	{
		if(currentLayer == VisualisationLayer.Default)
		{
			this.SetVisibleLayer(VisualisationLayer.None);
		}
		else if(currentLayer == VisualisationLayer.Levels)
		{
			this.SetVisibleLayer(VisualisationLayer.Default);
		}
		else // disabled rings and healthbars and stuff
		{
			this.SetVisibleLayer(VisualisationLayer.Levels);
		}
	}


	/// <summary>
	/// False when there is no current view or GameRunner.
	/// </summary>
	public static bool UsesSnowGrid()
	{
		return current && current.GameRunner ? current.GameRunner.GetComponent<GameRunner>().Background.IsSnowGrid : false;
	}

	/// <summary>
	/// Reads through current rather than this instance.
	/// </summary>
	public TileWorldBackground Background
	{
		get
		{
			return (current && current.GameRunner) ? current.GameRunner.GetComponent<GameRunner>().Background : null;
		}
	}

	/// <summary>
	/// Destroys the HUD, the panel object and GameRunner, but not this component's own object.
	/// </summary>
	public void DestroySelf()
	{
		if(this.Hud)
		{
			Destroy(this.Hud);
		}

		if(uiPanel)
		{
			Destroy(uiPanel.gameObject);
		}

		if(this.GameRunner)
		{
			Destroy(this.GameRunner);
		}
	}

	public void Hide()
	{
		if(this.GameRunner)
			this.GameRunner.SetActive(false);

		if(this.Hud)
			this.Hud.SetActive(false);

		if(uiPanel)
			uiPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Restores scrolling and GameRunner only; the HUD and panel come back through ShowUI.
	/// </summary>
	public void Show()
	{
		EnableScrolling();
		if(this.GameRunner)
			this.GameRunner.gameObject.SetActive(true);
	}

	public void ShowUI()
	{
		if(this.Hud)
			this.Hud.SetActive(true);

		if(uiPanel)
			uiPanel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Worked out from the profile at most once per frame, e.g. cap 20 and count 20 gives 0, so the
	/// camp is full.
	/// </summary>
	public bool IsTroopCampFull()
	{
		if(isTroopCampFull == Trigit.Unknown)
		{		
			UserProfile profile = GameManager.instance.profile;
			isTroopCampFull = (profile.GetTroopCap() - profile.GetTroopCount() <= 0) ? Trigit.True : Trigit.False;
		}
		return isTroopCampFull == Trigit.True;
	}

	public FireWallSequencer FireWallSequencer
	{
		get
		{
			if(!fireWallSequencer)
			{
				fireWallSequencer = gameObject.AddComponent<FireWallSequencer>();
			}
			return fireWallSequencer;
		}
	}

	/// <summary>
	/// A repeat of the focused entity is ignored, and null defocuses. The zoom and position are
	/// saved only when nothing is focused yet, so moving focus between entities keeps the original
	/// zoom. The method then selects the entity, tints all entities with a dark and a white colour,
	/// and overrides the focused one to white.
	/// </summary>
	public void FocusToEntityFromUI(TileEntity entity)
	{
		if(uiFocusedEntity == entity)
			return; // nothing changed

		// set on-top + tint all others
		if(entity ==  null) // clear all and return
		{
			DeFocusEntityFromUI();
			return; // return without setting anything
		}
		
		if(uiFocusedEntity == null)
		{
			uiFocusStartZoom = isoCamera.GetCurrentZoom();
			uiFocusStartPosition = isoCamera.transform.localPosition;
			current.isoCamera.ZoomIn(EntityFocusTime, current.isoCamera.minZoom);
		}

		uiFocusedEntity = entity;
		
		float yOffset = 5f;
		float zOffset = 3f;
		
		if(PandaDevice.IsTablet)
		{
			yOffset = 4.8f;
			zOffset = 3f;
		}
		else if(PandaDevice.IsSDScreenRatio())
		{
			yOffset = 5f;
			zOffset = 3.2f; // extra down on 4:3
		}


		Vector3 newPos = entity.GetRenderPosition();
		// Offsets are subtracted from the render x and z; on a tablet, an entity at (10, 0, 10)
		// pans to (5.2, 7).
		isoCamera.SoftPanToPosition(newPos.x - yOffset, newPos.z - zOffset, true, EntityFocusTime);

		FindAndSetSelectionToEntity(entity);

		world.tilemap.SetAllEntitiesToTint(new Color(0.3f, 0.3f, 0.3f, 1.0f), new Color(1f, 1f, 1f, 1.0f));
		entity.tintOverrideColor = new Color(1f, 1f, 1f, 1.0f);
	}

	/// <summary>
	/// Does nothing when no entity is focused. Otherwise it restores the saved zoom at the camera's
	/// current position and resets all tints through the profile's world.
	/// </summary>
	public void DeFocusEntityFromUI()
	{		
		if(uiFocusedEntity !=  null)
		{
			uiFocusedEntity = null;
			
			IsoCamera cam = current.isoCamera;
			uiFocusStartPosition = cam.transform.localPosition;
			
			cam.ZoomToLevel(uiFocusStartZoom, uiFocusStartPosition, 0.5f);
			
			GameManager.instance.profile.world.tilemap.SetAllEntitiesToTint(new Color(1f, 1f, 1f, 1.0f), new Color(1f, 1f, 1f, 1.0f));
		}
	}

	public void RefreshContestTimers()
	{
		if(Hud != null)
		{
			// DontRequireReceiver means a HUD without a RefreshContestTimers method raises no
			// error.
			Hud.SendMessage("RefreshContestTimers", SendMessageOptions.DontRequireReceiver);
		}
	}

	// Used for sketchfeed
	public VisualisationLayer GetVisibleLayer() {
		return currentLayer;
	}
}
