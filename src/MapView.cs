/*
 * Builds and runs the world map scene. Awake picks a starting node: first a node handed over by
 * the game manager, then the next available node in the player's progression, then the first root
 * node that may auto-complete. Start wires the camera's pan-limit and drag callbacks, pans to that
 * node without animation, spawns one view per active node template over several frames, and spawns
 * contest markers after filtering them by visibility and overlap. When the UI reports node
 * progression, the map broadcasts "MapWasUpdated" to its children and pans to the next node.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class MapView : MonoBehaviour {

	/// <summary>
	/// Set in Awake and never cleared here, so it keeps pointing at the last map that woke, even
	/// after that map is destroyed.
	/// </summary>
	public static MapView _currentMapView;
	public static MapView current { get { return _currentMapView; } }

	/// <summary>
	/// Becomes true only once every active node view has been spawned, by either SpawnNodeViews or
	/// SpawnNodeViewsImmediately.
	/// </summary>
	public bool LoadedNodes { get; private set; }
	public GameObject Nodes;
	public WorldMapUI mapUi;
	public IsoCamera IsoCamera;

	/// <summary>
	/// When false, AutoPanToNodeView does nothing, which suppresses every auto-pan path: start,
	/// progression and explicit calls.
	/// </summary>
	public bool CanAutoPanCamera = true;

	private NodeTemplate StartingNode;
	private List<string> nodesNearStartingNode;
	private List<MapNodeView> nodeViews;

	private Object MapViewPrefab;
	private Object MapStepPrefab;
	/// <summary>
	/// Number of templates examined, active or not, between frame yields in SpawnNodeViews; with 45
	/// templates it yields after the 20th and 40th.
	/// </summary>
	private const int LoadPerTick = 20;
	public MapPanBarrier barrierHigh;
	public MapPanBarrier barrierLow;
	public GameObject SoundsHolder;

	private void Awake() {
		_currentMapView = this;

		// We need to do this before the map talks about nodes etc.
		StartingNode = GameManager.instance.worldMapNode;

		if (SoundsHolder && !SoundEngine.SfxEnabled) {
			Destroy(SoundsHolder);
		}

		// Don't store this. It is used once, and should otherwise be reset to null.
		GameManager.instance.worldMapNode = null;

		// Fallback chain when the game manager handed over no node: the next available node in
		// progression, then a root node from the config.
		if (StartingNode == null) {
			StartingNode = GameManager.instance.profile.NodeProgression.FindNextAvailableNode();
			if (StartingNode == null) {
				var config = GameManager.instance.gameConfig;
				foreach(var node in config.nodes) {
					// A root node has no predecessor; the first one in config order that may
					// auto-complete wins.
					if (string.IsNullOrEmpty(node.predecessor) && NodeTemplateHelper.MayAutoComplete(node)) {
						StartingNode = node;
						break;
					}
				}
			}
		}

		SetupNodesNearStartingNode();
	}

	private void SetupNodesNearStartingNode() {
		nodesNearStartingNode = new List<string>();
		// Without a starting node the list stays empty rather than null.
		if (StartingNode == null) return;

		nodesNearStartingNode.Add(StartingNode.id);
		GameConfig c = GameManager.instance.gameConfig;

		// predecessors
		NodeTemplate node = StartingNode;
		// Walks back along the current AB group's predecessor chain for at most 10 steps, stopping
		// at the first empty or unknown predecessor.
		for (int count = 0; count < 10; count++) {
			string pred = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(node);
			if (!string.IsNullOrEmpty(pred)) {
				NodeTemplate predecessor = c.GetNodeTemplate(pred);
				if (predecessor != null) {
					nodesNearStartingNode.Add(predecessor.id);
					node = predecessor;
				}
				else {
					break;
				}
			}
			else {
				break;
			}
		}

		// descendants
		int limit = 3;
		List<NodeTemplate> descendants = new List<NodeTemplate>(limit);
		descendants.Add(StartingNode);
		var templates = GameManager.instance.gameConfig.nodes;

		// The limit counts dequeued nodes, not depth. If start S has children A, B and C, pass 1
		// dequeues S and adds A, B and C; passes 2 and 3 dequeue A and B; C's children are never
		// listed.
		for (; descendants.Count > 0 && limit > 0; limit--) {
			node = descendants[0];
			descendants.RemoveAt(0);
			foreach (NodeTemplate d in templates) {
				if (NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(d) == node.id) {
					descendants.Add(d);
					nodesNearStartingNode.Add(d.id);
				}
			}
		}
	}

	private void Start() {
		GameManager.EnsureInit();
		if (mapUi == null) {
			// The UI is created only when none is assigned, and it is placed at z 50 under the UI
			// root.
			mapUi = RootUI.AddGameObjectToRoot("UI/WorldMapUI").GetComponent<WorldMapUI>();
			mapUi.transform.localPosition = new Vector3(0, 0, 50);
		}

		if (IsoCamera) {
			// The camera asks this map for its pan limit and asks whether a drag may start.
			IsoCamera.GetPanBarrierHandler = FindClosestPanBarrier;
			IsoCamera.IsDraggableHandle = IsDraggableHandle;
			IsoCamera.FlyOutToCurrent();
		}

		mapUi.OnNodeProgression = OnNodeProgression;

		// The broadcast reaches only children that exist now; node views are spawned later by the
		// coroutine and don't receive it here.
		UpdateMapNodes();

		if (StartingNode != null) AutoPanToNode(StartingNode.id, false);

		StartCoroutine(SpawnNodeViews());

		// Contest markers are spawned synchronously, so they appear before the node views finish
		// loading.
		SpawnContestNodes();
	}

	/// <summary>
	/// Synchronous counterpart of SpawnNodeViews that ends in the same state: views spawned,
	/// LoadedNodes set, transition played out.
	/// </summary>
	private void SpawnNodeViewsImmediately() {
		List<NodeTemplate> templates = GameManager.instance.gameConfig.nodes;
		for (int i = 0; i < templates.Count; i++) {
			if (NodeTemplateHelper.IsNodeActiveForCurrentAbGroup(templates[i])) {
				SpawnNodeView(templates[i]);
			}
		}
		LoadedNodes = true;
		GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
	}

	private IEnumerator SpawnNodeViews() {
		// The first yield defers all spawning to the next frame, so Start completes before any
		// node view exists.
		yield return null;

		List<NodeTemplate> templates = GameManager.instance.gameConfig.nodes;
		int index = 0;
		while (index < templates.Count) {
			if (NodeTemplateHelper.IsNodeActiveForCurrentAbGroup(templates[index])) {
				SpawnNodeView(templates[index]);
			}
			index++;
			// index counts every template, including inactive ones, so the yield comes after every
			// 20 templates examined.
			if (index % LoadPerTick == 0) {
				yield return new WaitForEndOfFrame(); // This way, we can start painting stuff instead of freezing quite awhile.
			}
		}
		LoadedNodes = true;
		GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
	}

	private void SpawnNodeView(NodeTemplate template) {
		// Positions are flat x,y pairs and a trailing odd value is dropped; [1,2,3,4,5] gives
		// (1,2) and (3,4). The first pair places the node and the rest place step markers.
		List<float> positions = NodeTemplateHelper.GetPositions(template);
		List<Vector2> pos = new List<Vector2>();
		for (int i = 0; i < positions.Count - 1; i += 2) {
			pos.Add(new Vector2(positions[i], positions[i + 1]));
		}

		// Prefabs are loaded on first use and reused for every later node.
		if (MapViewPrefab == null) MapViewPrefab = ResourcesCache.Load("World Map/MapNodeView");
		if (MapStepPrefab == null) MapStepPrefab = ResourcesCache.Load("World Map/MapStepView");

		MapNodeView firstNodeView = null;
		if (pos.Count > 0) {
			GameObject nodeObj = Instantiate(MapViewPrefab) as GameObject;
			nodeObj.transform.parent = transform;

			nodeObj.transform.position = new Vector3(pos[0].x, pos[0].y, -10);
			// Dividing by the map's x scale cancels the parent scale, assuming the scale is
			// uniform.
			nodeObj.transform.localScale = Vector3.one / transform.localScale.x;
			MapNodeView mapNodeView = nodeObj.GetComponent<MapNodeView>();

			bool revealed = true;
			// A node is revealed when it has no revealedBy, or when either its revealing node or
			// the node itself is completed.
			if (!string.IsNullOrEmpty(template.revealedBy)) {
				revealed =
					GameManager.instance.profile.NodeProgression.HasCompletedNode(template.revealedBy) ||
					GameManager.instance.profile.NodeProgression.HasCompletedNode(template.id);
			}
			mapNodeView.SetNodeTemplate(template, revealed);
			firstNodeView = mapNodeView;

			// The list is created lazily, so FindNodeViewForId returns null until the first node
			// view is spawned.
			if (nodeViews == null) nodeViews = new List<MapNodeView>();
			nodeViews.Add(firstNodeView);

		}


		// Runs from the last pair down to index 1; with zero or one position it doesn't run, so
		// firstNodeView is set whenever steps are created.
		for (int i = pos.Count - 1; i > 0; i--) {
			GameObject nodeObj = Instantiate(MapStepPrefab) as GameObject;
			nodeObj.transform.parent = firstNodeView.transform;

			nodeObj.transform.position = new Vector3(pos[i].x, pos[i].y, -5);
			nodeObj.transform.localScale = Vector3.one / transform.localScale.x;
			MapNodeStepView stepView = nodeObj.GetComponent<MapNodeStepView>();

			bool revealed = true;
			if (!string.IsNullOrEmpty(template.revealedBy)) {
				// Unlike the node itself, steps are revealed only by completing revealedBy, not by
				// completing this node.
				revealed = GameManager.instance.profile.NodeProgression.HasCompletedNode(template.revealedBy);
			}
			stepView.SetNodeTemplate(template, revealed);

			firstNodeView.AddStep(stepView);
		}
	}

	/// <summary>
	/// Returns false for a null contest or a contest without a helper.
	/// </summary>
	private bool CanContestBeShownOnMap(ContestTemplate contest) {
		bool canShowContestOnMap = false;

		if (contest != null) {
			var contestHelper = GameManager.instance.gameConfig.GetContestHelper(contest.id);
			if (contestHelper != null) {
				canShowContestOnMap = contestHelper.ShouldShowInMap(GameManager.instance.profile);
			}
		}

		return canShowContestOnMap;
	}

	private static bool IsContestLocationCloseToOther(Vector2 location, Vector2 otherLocation) {
		var distanceVector = otherLocation - location;
		// A squared distance under 1 means the two locations are less than one map unit apart.
		return distanceVector.sqrMagnitude < 1f;
	}

	private static bool DoContestLocationsOverlap(ContestTemplate contest, ContestTemplate otherContest) {
		bool doContestLocationsOverlap = false;

		var contestHelper = GameManager.instance.gameConfig.GetContestHelper(contest.id);
		var otherContestHelper = GameManager.instance.gameConfig.GetContestHelper(otherContest.id);

		if (contestHelper != null && otherContestHelper != null) {
			var contestLocation = contestHelper.GetContestMapLocation();
			var otherContestLocation = otherContestHelper.GetContestMapLocation();

			doContestLocationsOverlap = IsContestLocationCloseToOther(contestLocation, otherContestLocation);
		}

		return doContestLocationsOverlap;
	}

	/// <summary>
	/// True when the other contest ranks ahead: it has already passed its registrationStart while
	/// this one hasn't, or both are still before their starts and the other starts earlier, or both
	/// have passed and the other started later. With now 100, this contest at 150 and the other at
	/// 120, both are still before their starts and 120 &lt; 150 gives true.
	/// </summary>
	private static bool DoContestDurationsOverlap(ContestTemplate contest, ContestTemplate otherContest) {
		bool doContestDurationsOverlap = false;

		if (contest != null && otherContest != null) {
			long currentTime = ServerTime.GetInstance().GetCurrentTimeLong();

			// True while the current time is still before the contest's registrationStart.
			bool isCurrentRegistrationOngoing = currentTime < contest.registrationStart;
			bool isOtherRegistrationOngoing = currentTime < otherContest.registrationStart;

			if (isCurrentRegistrationOngoing) {
				doContestDurationsOverlap = isOtherRegistrationOngoing ? otherContest.registrationStart < contest.registrationStart : true;
			}
			else {
				doContestDurationsOverlap = isOtherRegistrationOngoing ? false : otherContest.registrationStart > contest.registrationStart;
			}
		}

		return doContestDurationsOverlap;
	}

	private static bool DoContestsOverlap(ContestTemplate contest, ContestTemplate otherContest) {
		bool doesContestOverlapWithOther = false;

		if (contest != null && otherContest != null) {
			// Location is checked first; the durations are compared only when the two contests are
			// within one unit of each other.
			doesContestOverlapWithOther = DoContestLocationsOverlap(contest, otherContest) && DoContestDurationsOverlap(contest, otherContest);
		}

		return doesContestOverlapWithOther;
	}

	/// <summary>
	/// A contest is hidden if any listed contest overlaps it. Comparing a contest with itself
	/// yields false, because equal starts fail both strict comparisons.
	/// </summary>
	private static bool ShouldContestBeShownOnMap(List<ContestTemplate> contests, ContestTemplate contest) {
		return contests.Exists(
			otherContest => DoContestsOverlap(contest, otherContest)
		) == false;
	}

	/// <summary>
	/// The overlap filter runs against the visibility-filtered list, because the lambda reads
	/// contests before FindAll's result is reassigned to it.
	/// </summary>
	private void SpawnContestNodes() {
		List<ContestTemplate> contests = GameManager.instance.gameConfig.contests;

		// Contests whose status does not currently say they should be shown in map should be filtered out.
		contests = contests.FindAll(CanContestBeShownOnMap);

		// Contests that are too close to one another should be filtered out from the array as well.
		contests = contests.FindAll(contest => ShouldContestBeShownOnMap(contests, contest));

		// Spawn contest nodes
		foreach (ContestTemplate contestTemplate in contests) {
			// Contests without a helper are skipped and spawn no marker.
			ContestHelper contestHelper = GameManager.instance.gameConfig.GetContestHelper(contestTemplate.id);
			if (contestHelper != null) {
				MapContestNodeView contestNode = MapContestNodeView.Create();
				contestNode.SetupForContest(contestHelper, transform);
			}
		}
	}

	public void Update() {
		if (SoundEngine.SoundListener) {
			// Keeps the sound listener on the camera every frame; IsoCamera must be assigned
			// whenever a listener exists.
			SoundEngine.SoundListener.transform.position = IsoCamera.transform.position;
		}
	}

	/// <summary>
	/// Returns false only for an unknown id; it still returns true when CanAutoPanCamera blocks the
	/// pan.
	/// </summary>
	public bool AutoPanToNode(string templateId, bool animated = true) {
		NodeTemplate node = GameManager.instance.gameConfig.GetNodeTemplate(templateId);
		if (node != null) {
			AutoPanToNodeView(node, animated);
			return true;
		}
		return false;
	}

	public NodeTemplate GetNextAvailableNodeTemplate() {
		return GameManager.instance.profile.NodeProgression.FindNextNodeToPanTo();
	}

	public MapNodeView GetNextAvailableNodeView() {
		// Returns null when progression has no node to pan to, or when that node's view hasn't
		// been spawned yet.
		NodeTemplate t = GameManager.instance.profile.NodeProgression.FindNextNodeToPanTo();
		if (t == null) return null;
		return FindNodeViewForId(t.id);
	}

	public void AutoPanToNextAvailableNode(bool animated) {
		NodeTemplate t = GetNextAvailableNodeTemplate();
		AutoPanToNodeView(t, animated);
	}

	public void AutoPanToNodeView(NodeTemplate template, bool animated) {
		if (CanAutoPanCamera && template != null) {
			Vector2 pos = NodeTemplateHelper.GetPositionOfNode(template);
			IsoCamera.SoftPanToPosition(pos.x, pos.y, animated);
		}
	}

	private void OnDestroy() {
		// Unhooks the UI callback so the UI stops calling into this destroyed map.
		mapUi.OnNodeProgression = null;
	}

	/// <summary>
	/// The limit is the smallest x among limiting barriers, or the default when none limit. With a
	/// default of 100 and limiting barriers at 40 and 70, the result is 40.
	/// </summary>
	private float FindClosestPanBarrier(float defaultLimit) {
		float limit = defaultLimit;
		Component[] barriers = GetComponentsInChildren(typeof(MapPanBarrier));
		foreach (Component b in barriers) {
			MapPanBarrier m = (MapPanBarrier)b;
			if (m.IsLimiting) {
				limit = Mathf.Min(limit, m.transform.position.x);
			}
		}
		return limit;
	}

	private void OnNodeProgression() {
		// Unity's destroyed-object check skips the work when the callback arrives after this map
		// is gone.
		if (this) {
			// Unless we autopan here, we will immediately see that we have moved from one node to another.
			UpdateMapNodes();
			AutoPanToNextAvailableNode(true);
		}
	}

	private void UpdateMapNodes() {
		// Reaches this object and all its children; DontRequireReceiver stops Unity from raising
		// an error when nothing handles the message.
		this.gameObject.BroadcastMessage("MapWasUpdated", SendMessageOptions.DontRequireReceiver);
	}

	public void OnBackgroundMouseDown() {
	}

	private bool IsDraggableHandle() {
		return !RootUI.IsTouchHittingUI();
	}

	public void OnBackgroundMouseUp() {
		if (!RootUI.IsTouchHittingUI()) {
			// The selection is cleared only on a plain tap, not at the end of a drag or zoom.
			if (IsoCamera == null || !IsoCamera.IsDraggingOrZooming) {
				mapUi.ClearSelection();
			}
		}
	}

	public void OnNodeClicked(MapNodeView nodeView) {
		if (IsoCamera == null || !IsoCamera.IsDraggingOrZooming) {
			if (!RootUI.IsTouchHittingUI()) {
				mapUi.OnNodeClicked(nodeView);
			}
		}
	}

	// Find by template id
	public MapNodeView FindNodeViewForId(string id) {
		if (nodeViews != null) {
			// Returns the first view whose template id matches, or null.
			MapNodeView view = nodeViews.Find((n) => { return n.NodeTemplate != null && n.NodeTemplate.id == id; });
			return view;
		}
		return null;
	}

}
