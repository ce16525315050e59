using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Utility to invoke something a number of frames after the object is created.
/// </summary>
[ExecuteInEditMode]
public class NextFrameHandler : MonoBehaviour
{
	private UnityEngine.Object DestroyTarget;
	private List<GameObject> DestroyChildren;
	private System.Action Action;

	private int frames = 0;
	private int targetFrame;

	/// <summary>
	/// Runs the queued destroys and the callback once the frame count reaches targetFrame, then
	/// destroys its own helper object.
	/// </summary>
	private void Update()
	{
		++frames;

		if (frames >= targetFrame)
		{
			if (DestroyTarget)
			{
				UIUtils.Destroy(DestroyTarget);
			}

			if (DestroyChildren != null)
			{
				// Destroyed in reverse order of the list.
				for (int i = DestroyChildren.Count - 1; i >= 0; --i)
				{
					GameObject.Destroy(DestroyChildren[i]);
				}
			}

			if (Action != null)
			{
				Action.Invoke();
			}

			UIUtils.Destroy(gameObject);
		}
	}

	/// <summary>
	/// Queue destroy of the target object a certain number of frames from now.
	/// </summary>
	public static void QueueDestroy(UnityEngine.Object target, int frames = 1)
	{
		// Null or already-destroyed targets are ignored.
		if (!target)
		{
			return;
		}

		// Only devices flagged with IsTextBuggedDevice defer the destroy; all others destroy
		// immediately.
		if (PandaDevice.IsTextBuggedDevice)
		{
			// This isnt obvious when reading the var name, but QueueDestroy targets frames from the destroy event.
			int destroyFrame = frames;

			GameObject destroyHelper = new GameObject("destroyQueue");
			NextFrameHandler handler = destroyHelper.AddComponent<NextFrameHandler>();

			handler.DestroyTarget = target;
			handler.targetFrame = destroyFrame;

			// disable children so they can't be rendered
			if (target is GameObject)
			{
				(target as GameObject).SetActive(false);
			}
			// The rest of children get destroyed on next update, so we can guarantee a destroy all request will be on solid ground.
			return;
		}

		UIUtils.Destroy(target);
	}

	public static void QueueDestroyChildren(Transform t, int frames = 1)
	{
		if (!t)
		{
			return;
		}

		if (PandaDevice.IsTextBuggedDevice)
		{
			GameObject destroyHelper = new GameObject("destroyChildrenQueue");
			NextFrameHandler handler = destroyHelper.AddComponent<NextFrameHandler>();

			// Children are detached and deactivated now, so they stop rendering and the parent
			// shows none at once, even though the actual destroy waits for the helper.
			List<GameObject> children = handler.DestroyChildren = new List<GameObject>();
			handler.targetFrame = frames;

			int childCount = t.childCount;
			// Iterates backwards because detaching changes the child indices.
			for (int i = childCount - 1; i >= 0; --i)
			{
				Transform child = t.GetChild(i);
				GameObject childObj = child.gameObject;

				// detach from parents
				childObj.transform.parent = null;

				// disable children so they can't be rendered
				childObj.SetActive(false);

				// The rest of children get destroyed on next update, so we can guarantee a destroy all request will be on solid ground.
				children.Add(childObj);
			}
			return;
		}
		UIUtils.RemoveAllChildren(t.gameObject);
	}

	public static void QueueCallback(System.Action action, int frames = 1, bool destroyOnLoad = true)
	{
		// On devices that are not flagged the action runs at once, and a null action is skipped.
		if (PandaDevice.IsTextBuggedDevice)
		{
			GameObject destroyHelper = new GameObject("actionQueue");
			NextFrameHandler handler = destroyHelper.AddComponent<NextFrameHandler>();

			handler.Action = action;
			handler.targetFrame = frames;

			// Passing false keeps the pending callback alive across a scene load.
			if (!destroyOnLoad)
			{
				DontDestroyOnLoad(destroyHelper);
			}

			return;
		}
		if (action != null)
		{
			action();
		}
	}
}
