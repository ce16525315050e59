/*
 * Drives a world-map node's appearance from the player's node progression. SetNodeTemplate runs
 * Deselected, UpdateNodeType and UpdateNodeProgress in that order; MapWasUpdated runs
 * UpdateNodeProgress again. UpdateNodeProgress picks a state: Completed when a progress record
 * exists, Available when the node can start, Locked once it is revealed, and otherwise Unrevealed.
 * SetNodeState passes the state on to every attached step, then sets the sprite, icon, stars,
 * collider and highlight. LastNodeState remembers the previous state so that Locked→Available and
 * Unrevealed→Locked play animations, and SeenNodeProgression decides whether those transitions are
 * replayed.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class MapNodeView : MonoBehaviour
{
	#region constants

	/// <summary>
	/// These are base icon names; UpdateIcon adds "Locked" or "Next" to them.
	/// </summary>
	private const string BattleIcon = "IconBattle";
	private const string ClanIcon = "IconClan";
	private const string SolidIcon = "IconCoin";
	private const string LiquidIcon = "IconEssence";
	private const string HonorIcon = "IconHonor";

	/// <summary>
	/// The Locked→Available callback waits this long times (steps − 1); with 3 steps that is 0.5 s.
	/// </summary>
	private const float STEP_FADE_IN_DELAY_PER_SIBLING = 0.25f;

	private const float REVEAL_NODE_WITH_STEPS_LENGTH = 1f; //Must match path position animation, if, for instance, second animation is added to path
	private const float REVEAL_NODE_WITH_STEPS_INITIAL_DELAY = 1f;
	#endregion

	public com.torvinex.panda.proto.NodeTemplate NodeTemplate { get; private set; }
	public string LockedSprite = "NodeGrey";
	public string CompletedSprite = "NodeUp";
	public string NormalSprite = "NodeGold";
	public tk2dSprite Sprite;
	public tk2dSprite Icon;
	public GameObject SelectedGO;
	public tk2dSprite TimeIcon;
	public StarsEarnedViewComp StarsViewComp;

	/// <summary>
	/// The sequence is kept so that OnDestroy can kill it if it is still running.
	/// </summary>
	private Sequence animationSeq;
	/// <summary>
	/// Within UpdateNodeProgress this only switches from false to true, once the revealing node is
	/// completed.
	/// </summary>
	private bool visible = false;
	private string iconName;
	private bool isLocked;
	/// <summary>
	/// Created lazily by AddStep.
	/// </summary>
	private System.Collections.Generic.List<MapNodeStepView> steps;

	private void Awake()
	{
	}

	public void OnDestroy()
	{
		if (animationSeq != null && !animationSeq.isComplete)
		{
			animationSeq.Kill();
		}
		HOTween.Kill(this);
	}

	/// <summary>
	/// UpdateNodeType has to run before UpdateNodeProgress so that iconName is set when UpdateIcon
	/// runs.
	/// </summary>
	public void SetNodeTemplate(com.torvinex.panda.proto.NodeTemplate nodeTemplate, bool isVisible)
	{
		visible = isVisible;
		NodeTemplate = nodeTemplate;

		Deselected();

		UpdateNodeType();
		UpdateNodeProgress();
	}

	public void MapWasUpdated()
	{
		UpdateNodeProgress();
	}

	public void Selected()
	{
		if (SelectedGO)
		{
			SelectedGO.SetActive(true);
		}
	}

	public void Deselected()
	{
		if (SelectedGO)
		{
			SelectedGO.SetActive(false);
		}
	}

	// happens once right after SetNodeTemplate
	public void UpdateNodeType()
	{
		string nodeType = NodeTemplate.nodeType;
		// "battle" gives IconBattle; "resources" gives IconCoin when resourceType is "solid" and
		// IconEssence otherwise; "none" gives IconClan; any other type gives IconHonor. A
		// non-empty nodeSprite replaces the result.
		if (nodeType == "battle")
		{
			iconName = BattleIcon;
		}
		else if (nodeType == "resources")
		{
			iconName = NodeTemplate.resourceType == "solid" ? SolidIcon : LiquidIcon;
		}
		else if (nodeType == "none")
		{
			iconName = ClanIcon;
		}
		else
		{
			iconName = HonorIcon;
		}

		// Possibly override icon
		if (!string.IsNullOrEmpty(NodeTemplate.nodeSprite))
		{
			iconName = NodeTemplate.nodeSprite;
		}

		if (StarsViewComp != null)
		{
			// Stars appear only for a visible battle node without the "nostars" tag.
			StarsViewComp.gameObject.SetActive(visible && ShouldShowStars());
		}

		UpdateIcon();

		// node rewards (not displayed anymore)
		if (NodeTemplate != null)
		{
			int rewardDiamond = 0;
			EntityTemplate unlockable = null;

			// don't show frames, particles etc. if low performance
			if(!PandaDevice.IsLowPerformance)
			{
				// if not completed, we have an unlock or diamond reward
				if (Progress == null || !Progress.completed)
				{
					unlockable = NodeTemplateHelper.FindTemplateUnlockedByRewardToken(NodeTemplate);
					if (unlockable != null && unlockable.hideInShop == 1) { unlockable = null; }

					rewardDiamond = NodeTemplate.diamondReward;
				}
			}
		}
	}

	// happens when node was changed, also happens once right after SetNodeTemplate
	public void UpdateNodeProgress()
	{
		// A node that is not yet visible keeps its icon and sprite hidden until its revealedBy
		// node is completed; after that it stays visible.
		if (!visible)
		{
			if (!NodeIsVisible())
			{
				if (Icon)
				{
					HideGO(Icon.gameObject);
				}
				SetSprite(null);
				return;
			}
			else
			{
				// make visible
				visible = true;

				if (Icon)
				{
					ShowGO(Icon.gameObject);
				}
			}
		}

		// for nodes with nodeType "none" we directly transition to the completed state
		if (NodeTemplate.nodeType == "none")
		{
			// Nodes of type "none" skip the state machine, so their steps get no state or
			// visibility update from this call; they show an unlocked icon and no background
			// sprite.
			TryAutoComplete();

			isLocked = false;
			UpdateIcon();
			SetSprite(null);
			return;
		}

		bool canStart = NodeTemplateHelper.CanStartNode(NodeTemplate, GameManager.instance.profile.NodeProgression);

		// Any progress record leads to Completed, even one not marked completed; SetNodeState then
		// highlights it instead of using the completed sprite.
		if (Progress != null)
		{
			SetNodeState(NodeState.Completed);
		}
		else if (canStart)
		{
			// node started
			if (LastNodeState != NodeState.Available)
			{
				// When the previously seen progression already allowed starting, no Locked step is
				// inserted and no fade-in plays.
				if (CouldntStartNodeBefore())
				{
					// to trigger the state transition we need a locked state first
					// used to work already because we initialize to Locked... but that might change
					// and then it would break
					SetNodeState(NodeState.Locked);
				}

				// Try to automatically complete the node (in battle nodes solo battle just gets completed for instance)
				if (TryAutoComplete())
				{
					SetNodeState(NodeState.Completed);
				}
				else
				{
					SetNodeState(NodeState.Available);
				}
			}
		}
		else if (NodeIsVisible())
		{
			// The Locked check stops repeated map updates from restarting the reveal.
			if (LastNodeState != NodeState.Locked)
			{
				// Passing through Unrevealed makes the Locked branch run its delayed reveal
				// sequence.
				if (NodeWasInvisibleBefore())
				{
					// to trigger the state transition we need a locked state first
					SetNodeState(NodeState.Unrevealed);
				}

				SetNodeState(NodeState.Locked);
			}
		}
		else
		{
			SetNodeState(NodeState.Unrevealed);
		}

		TryAutoComplete();

		// Steps follow the node's visibility on every pass that reaches this point.
		if (steps != null)
		{
			foreach (var step in steps)
			{
				step.SetVisible(visible);
			}
		}
	}

	private bool CouldntStartNodeBefore()
	{
		// A null seen snapshot returns false, so no Locked→Available replay happens.
		return GameManager.instance.profile.SeenNodeProgression != null && !NodeTemplateHelper.CanStartNode(NodeTemplate, GameManager.instance.profile.SeenNodeProgression);
	}

	public void SetSprite(string spritename)
	{
		if (Sprite)
		{
			if (string.IsNullOrEmpty(spritename))
			{
				Sprite.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				Sprite.GetComponent<Renderer>().enabled = true;
				Sprite.SetSprite(spritename);
			}
		}
	}

	private void UpdateIcon()
	{
		if (Icon)
		{
			if (string.IsNullOrEmpty(iconName))
			{
				Icon.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				Icon.GetComponent<Renderer>().enabled = true;
				// Locked takes priority; then a completed node uses the bare name; otherwise
				// "Next" is added, for example IconBattleLocked, IconBattle, IconBattleNext.
				if (isLocked)
				{
					Icon.SetSprite(iconName + "Locked");
				}
				else if (Progress != null && Progress.completed)
				{
					Icon.SetSprite(iconName);
				}
				else
				{
					Icon.SetSprite(iconName + "Next");
				}
			}
		}
	}

	private bool NodeIsVisible()
	{
		if (NodeTemplate == null)
		{
			return false;
		}

		// A node is visible when it has no revealedBy or when that node is completed in the
		// current progression.
		return string.IsNullOrEmpty(NodeTemplate.revealedBy) ||
			GameManager.instance.profile.NodeProgression.HasCompletedNode(NodeTemplate.revealedBy);
	}

	private bool NodeWasInvisibleBefore()
	{
		if (NodeTemplate == null)
		{
			return true;
		}

		return !string.IsNullOrEmpty(NodeTemplate.revealedBy) &&
			GameManager.instance.profile.SeenNodeProgression != null &&
			!GameManager.instance.profile.SeenNodeProgression.HasCompletedNode(NodeTemplate.revealedBy);
	}

	// call when state changes and once right after SetNodeTemplate
	private void SetNodeState(NodeState newState)
	{
		// Steps are given the new state before LastNodeState changes, and each step compares it
		// with its own previous state.
		if (steps != null)
		{
			foreach (var step in steps)
			{
				bool isCompleted = false;
				if(Progress != null)
				{
					isCompleted = Progress.completed;
				}
				step.SetNodeState(newState, isCompleted);
			}
		}

		// enable colliders if node isn't locked
		if (GetComponent<Collider>())
		{
			GetComponent<Collider>().enabled = true;
		}

		// In the step view, step k starts fading at k × 0.25 s, so the delay below lines the
		// node's own reveal up with the last step's fade. Shine, prompt and icon errors inside the
		// callback are only logged.
		if (LastNodeState == NodeState.Locked && newState == NodeState.Available)
		{
			animationSeq = new Sequence();
			if (steps != null)
			{
				animationSeq.AppendInterval(STEP_FADE_IN_DELAY_PER_SIBLING * (steps.Count - 1));
			}

			animationSeq.AppendCallback(() => {
				try
				{
					ShowNodeAsAvailable();

					UnityEngine.Object prefab = Resources.Load("World Map/NodeShineAnimation");
					if (prefab)
					{
						GameObject go = Instantiate(prefab) as GameObject;
						TileViewUtils.MoveToParentZero(go, transform);
					}

					if (NodeTemplate != null && NodeTemplate.nodeType == "resources" && !string.IsNullOrEmpty(NodeTemplate.introPrompts))
					{
						BattleNode.PickRandomPrompt(NodeTemplate.introPrompts, null);
					}
				}
				catch(Exception e) {
					Logger.Debug("Exception at node fade " + e);
				}
			});
			animationSeq.Play();

			// The pan starts at once, not after the delay.
			MapView.current.AutoPanToNodeView(NodeTemplate, true);
		}
		else
		{
			string spriteName = this.NormalSprite;
			if(newState == NodeState.Completed)
			{
				if (StarsViewComp != null)
				{
					StarsViewComp.SetStars(Progress.stars);
					StarsViewComp.gameObject.SetActive(ShouldShowStars());
				}

				isLocked = false;
				UpdateIcon();

				// A record that exists but is not completed keeps the normal sprite and gets the
				// "nextnode" highlight.
				if (Progress.completed)
				{
					spriteName = CompletedSprite;
				}
				else
				{
					UIUtils.SetHighlightPath(gameObject, "nextnode", MapView.current.IsoCamera.theCamera);
				}
			}
			else if(newState == NodeState.Available)
			{
				ShowNodeAsAvailable();
				UIUtils.SetHighlightPath(gameObject, "nextnode", MapView.current.IsoCamera.theCamera);
			}
			else if(newState == NodeState.Locked)
			{
				spriteName = LockedSprite;
				isLocked = true;
				UpdateIcon();

				if (StarsViewComp != null) { StarsViewComp.gameObject.SetActive(false); }

				// A locked node cannot be clicked; the top of every call turns the collider back
				// on.
				if (GetComponent<Collider>()) { GetComponent<Collider>().enabled = false; }

				if (LastNodeState == NodeState.Unrevealed)
				{
					// reveal the node with a delay depending on how many predecessors were revealed with the same node completion
					float sequenceDelay = NumberOfPredecessorsRevealedBySame() * REVEAL_NODE_WITH_STEPS_LENGTH + REVEAL_NODE_WITH_STEPS_INITIAL_DELAY;
					var seq = new Sequence();
					sequenceDelay++;
					seq.AppendInterval(sequenceDelay);
					// This callback calls SetSprite by name on this game object.
					seq.AppendCallback(this.gameObject, "SetSprite", this.LockedSprite);
					seq.AppendCallback(UpdateIcon);
					seq.Play();
				}
			}

			SetSprite(spriteName);
		}

		LastNodeState = newState;
	}

	private bool ShouldShowStars()
	{
		return NodeTemplate.nodeType == "battle" && !NodeTemplateHelper.HasTag(NodeTemplate, "nostars");
	}

	private int NumberOfPredecessorsRevealedBySame()
	{
		int n = 0;

		NodeTemplate template = NodeTemplate;
		// The walk follows predecessors in the current AB group and counts them until an id is
		// empty, a template is missing, or revealedBy differs. For a chain A←B←C that all share
		// the same revealedBy, C gets 2.
		string id = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(template);
		while (!string.IsNullOrEmpty(id))
		{
			template = GameManager.instance.gameConfig.GetNodeTemplate(id);
			if (template == null)
			{
				break;
			}
			if (template.revealedBy != NodeTemplate.revealedBy)
			{
				break;
			}

			n += 1;
			id = NodeTemplateHelper.GetNodePredecessorWithCurrentABGroup(template);
		}

		return n;
	}

	private void ShowNodeAsAvailable()
	{
		try
		{
			isLocked = false;
			UpdateIcon();
			SetSprite(NormalSprite);

			// The highlight path is keyed by template id; failures are logged instead of thrown.
			UIUtils.SetHighlightPath(Sprite.gameObject, NodeTemplate.id, MapView.current.IsoCamera.theCamera);
		}
		catch(Exception e) {
			Logger.ErrorCh("map", ErrorCode.ERROR, "Problem showing node as available: " + e);
		}
	}

	public void HideGO(GameObject go)
	{
		if (go != null)
		{
			go.SetActive(false);
		}
	}

	public void ShowGO(GameObject go)
	{
		if (go != null)
		{
			go.SetActive(true);
		}
	}

	public bool TryAutoComplete()
	{
		// Only eligible nodes are tried: a node object is created from the template and asked to
		// complete itself against the profile.
		if (NodeTemplateHelper.MayAutoComplete(NodeTemplate))
		{
			UserProfile profile = GameManager.instance.profile;

			var node = NodeTemplateHelper.CreateNode(NodeTemplate);
			return node.TryToAutoComplete(profile);
		}

		return false;
	}

	public void OnMouseUpAsButton()
	{
		if (NodeTemplate.nodeType == "none")
		{
			return;
		}

		if (RootUI.IsTouchHittingUI())
		{
			return;
		}

		// Clicks reach the map only for nodes that can start under the current progression.
		if (NodeTemplateHelper.CanStartNode(NodeTemplate, GameManager.instance.profile.NodeProgression))
		{
			MapView.current.OnNodeClicked(this);
		}
	}

	/// <summary>
	/// Starting at Locked makes a first Available state take the animated Locked→Available path.
	/// </summary>
	private NodeState LastNodeState = NodeState.Locked;

	public NodeProgress Progress
	{
		get
		{
			if (NodeTemplate == null)
			{
				return null;
			}
			// The value is read live from the profile on every access; it is null when there is no
			// template.
			return GameManager.instance.profile.NodeProgression.GetNodeProgress(NodeTemplate.id);
		}
	}

	// have to add steps after node was initialized, because the step prefabs are created as child objects of
	// this node's game object
	public void AddStep(MapNodeStepView step)
	{
		if (steps == null)
		{
			steps = new System.Collections.Generic.List<MapNodeStepView>();
		}
		// The step's index becomes its stepCount, which sets its fade delay (index × 0.25 s) and
		// its reveal offset.
		step.stepCount = steps.Count;
		steps.Add(step);
		bool isCompleted = false;
		if(Progress != null)
		{
			isCompleted = Progress.completed;
		}
		// A late-added step catches up with the node's current state and visibility.
		step.SetNodeState(LastNodeState, isCompleted);
		step.SetVisible(visible);
	}
}
