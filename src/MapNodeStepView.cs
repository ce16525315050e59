using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// When a node ("index point") has a specific state, each of its "steps" has a distinct state.
///
/// When a node transitions to 'Locked', the steps transition depending on their position in the path.
/// </summary>
public class MapNodeStepView : MonoBehaviour
{
	#region constants
	/// <summary>
	/// Fade length of one path dot; the dot with stepCount k starts after k times this value, so
	/// dots light up one after another.
	/// </summary>
	private const float STEP_FADE_IN_DURATION = 0.25f;
	private const float STEP_FADE_IN_DELAY_PER_SIBLING = 0.25f;

	/// <summary>
	/// Must match path position animation; each path takes this long in total, spread over its
	/// dots.
	/// </summary>
	private const float REVEAL_NODE_WITH_STEPS_LENGTH = 1f; //Must match path position animation, if, for instance, second animation is added to path
	private const float REVEAL_NODE_WITH_STEPS_INITIAL_DELAY = 1f;
	#endregion

	public com.torvinex.panda.proto.NodeTemplate NodeTemplate { get; private set; }
	public string LockedSprite = "NodeDotTransparent";
	public string CompletedSprite = "NodeDot";
	public string NormalSprite = "NodeDot";
	public tk2dSprite Sprite;

	public int stepCount = 0;

	private NodeState LastNodeState;
	private bool hotweenActive;

	private void Awake()
	{
	}

	public void OnDestroy()
	{
		if (hotweenActive)
		{
			HOTween.Kill(this);
		}
	}

	public void SetNodeTemplate(com.torvinex.panda.proto.NodeTemplate nodeTemplate, bool isVisible)
	{
	    NodeTemplate = nodeTemplate;
	}

	public void SetSprite(string spritename){
		if(Sprite){
			if(string.IsNullOrEmpty(spritename)){
				Sprite.GetComponent<Renderer>().enabled = false;
			}
			else{
				Sprite.GetComponent<Renderer>().enabled = true;
				Sprite.SetSprite(spritename);
			}
		}
	}

	/// <summary>
	/// Mirrors MapNodeView.SetNodeState for a single dot. isCompleted only chooses the completed
	/// sprite while the state is Completed.
	/// </summary>
	public void SetNodeState(NodeState newState, bool isCompleted)
	{
		// enable colliders if node isn't locked
		if (GetComponent<Collider>())
		{
			GetComponent<Collider>().enabled = true;
		}


		// Locked to Available fades the dot from 0.25 to full alpha; dot 2 waits 0.5 seconds and
		// then fades for 0.25.
		if (LastNodeState == NodeState.Locked && newState == NodeState.Available)
		{
			ShowNodeAsAvailable();

			if (Sprite != null)
			{
			   var spriteAlphaComponent = Sprite.GetComponent<SpriteAlpha>();
			   spriteAlphaComponent.Alpha = 0.25f;

			   float sequenceDelay = stepCount * (STEP_FADE_IN_DURATION);
			   // Set so that OnDestroy kills the tween if the dot is destroyed before the fade
			   // ends.
			   hotweenActive = true;
			   HOTween.To(spriteAlphaComponent,
			              STEP_FADE_IN_DURATION,
			              new TweenParms().
			              Prop("Alpha", 1).
			              Delay(sequenceDelay).
			              OnComplete(HotweenDone));
			}
		}
		else
		{
			string spriteName = this.NormalSprite;
			if(newState == NodeState.Completed)
			{
				if (isCompleted) { spriteName = CompletedSprite; }
			}
			else if(newState == NodeState.Available)
			{
				ShowNodeAsAvailable();
			}
			else if(newState == NodeState.Locked)
			{
				spriteName = LockedSprite;

				if (GetComponent<Collider>()) { GetComponent<Collider>().enabled = false; }

				// A dot just revealed shows its locked sprite only after its node's delay plus its
				// share of the path; with one matching predecessor, dot 3 of 6 siblings waits
				// 1+1+0.5 = 2.5 seconds.
				if (LastNodeState == NodeState.Unrevealed)
				{
					// reveal the node with a delay depending on how many predecessors were revealed with the same node completion
					// plus on its position in the path
					float sequenceDelay = NumberOfPredecessorsRevealedBySame() * REVEAL_NODE_WITH_STEPS_LENGTH + REVEAL_NODE_WITH_STEPS_INITIAL_DELAY;
					var seq = new Sequence();
					sequenceDelay += REVEAL_NODE_WITH_STEPS_LENGTH * this.stepCount / transform.parent.parent.childCount; //each segment takes this time
					seq.AppendInterval(sequenceDelay);
					seq.AppendCallback(this.gameObject, "SetSprite", this.LockedSprite);
					seq.Play();
				}
			}

			SetSprite(spriteName);
		}

		LastNodeState = newState;
	}

	private void HotweenDone()
	{
		hotweenActive = false;
	}

	/// <summary>
	/// Counts how far back the predecessors share this node's revealedBy, stopping at the first
	/// that differs or has no template.
	/// </summary>
	private int NumberOfPredecessorsRevealedBySame()
	{
		int n = 0;

		NodeTemplate template = NodeTemplate;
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
			SetSprite(NormalSprite);
		}
		catch(Exception e) {
			Logger.ErrorCh("map", ErrorCode.ERROR, "Problem showing node as available: " + e);
		}
	}

	// show or hide step sprite
	public void SetVisible(bool visible)
	{
		if (Sprite != null && Sprite.gameObject != null)
		{
			Sprite.gameObject.SetActive(visible);
		}
	}
}
