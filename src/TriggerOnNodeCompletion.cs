/*
 * Once node NodeId is completed in the player's progression, the clouds are pushed if the seen
 * progression does not yet record that completion; otherwise they are just hidden. This check runs
 * at Start and again whenever MapWasUpdated is called. The node template and the game config are
 * looked up lazily and cached.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class TriggerOnNodeCompletion : MonoBehaviour
{
	public string NodeId;
	public CloudPusher CloudsToPush;
	private NodeTemplate _template;
	private GameConfig _gameConfig;

	public NodeTemplate NodeTemplate
	{
		get
		{
			if (_template != null)
			{
				return _template;
			}
			
			// Only a found template stays cached; a null lookup is repeated on the next access.
			_template = GameConfig.GetNodeTemplate(NodeId);
			return _template;
		}
	}

	public NodeProgress Progress
	{
		// Null when the template is unknown or there is no profile.
		get { return NodeTemplate == null || GameManager.instance.profile == null ? null : GameManager.instance.profile.NodeProgression.GetNodeProgress(NodeTemplate.id); }
	}

	// Use this for initialization
	void Start()
	{
		MapWasUpdated();
	}

	public void MapWasUpdated()
	{
		var progress = Progress;
		if (progress != null && progress.completed && GameManager.instance.profile != null)
		{
			if (ShouldPushClouds())
			{
				if(CloudsToPush != null)
				{
					CloudsToPush.PushClouds();
				}
			}
			else if (CloudsToPush != null)
			{
				CloudsToPush.gameObject.SetActive(false);
			}
		}
	}

	private bool ShouldPushClouds()
	{
		// Push when there is no seen progression, no seen entry for the node, or a seen entry that
		// is not yet completed.
		return GameManager.instance.profile.SeenNodeProgression == null ||
			   GameManager.instance.profile.SeenNodeProgression.GetNodeProgress(NodeId) == null ||
			   !GameManager.instance.profile.SeenNodeProgression.GetNodeProgress(NodeId).completed;
	}

	private GameConfig GameConfig
	{
		get
		{
			if (_gameConfig == null)
			{
				_gameConfig = GameManager.instance.gameConfig;
			}

			return _gameConfig;
		}
	}
}
