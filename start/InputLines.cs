// Plays the player's part of the engine: the touch screen and the display. Input lines act on the game
// between frames, as Unity and NGUI deliver a player's touches; `screen` prints what would be drawn.
// The start program reads them from standard input; the tests feed them the same way.
//   tap PATH         press and release on the object at PATH (as GameObject.Find resolves it, from a root; among
//                    active siblings of one name, `Name#2` is the second, as `screen` prints it)
//   touch X Y        press and release at screen point (X, Y) (1280x720, origin bottom left)
//   drag PATH X Y    press on the object, move to (X, Y) over a few frames, release there
//   type PATH TEXT   TEXT typed into the UIInput at PATH (selected, OnInput, submitted)
//   back             the back key (Escape) pressed for one frame
//   screen           the active objects under each UI root and in the world, one a line
//   wait SECONDS     runs frames for that long
//   quit             the player closes the app (Application.Quit)
// Before each line but wait and quit the player waits until what is shown has been still for half a second
// (at most 15 s), and a PATH that is not there yet is waited for as long.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;

public class InputLines
{
	const float StillSeconds = 0.5f, MaxWaitSeconds = 15f;
	const int DragFrames = 5;

	readonly TextWriter output;
	Action inputEvents;

	/// <summary>Real time slept after each frame.</summary>
	public int FrameMilliseconds { get; set; } = 16;

	public InputLines(TextWriter output)
	{
		this.output = output;
		Engine.InputEvents += () => { Action a = inputEvents; inputEvents = null; a?.Invoke(); };
	}

	/// <summary>Runs frames, handling the lines read from input between them, until the game quits; the end of
	/// input leaves the game running.</summary>
	public void Run(TextReader input)
	{
		ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
		new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Enqueue(l); }) { IsBackground = true }.Start();
		while (!Engine.QuitRequested)
		{
			string line;
			if (lines.TryDequeue(out line)) Handle(line);
			else Frame();
		}
		Engine.Shutdown();
	}

	/// <summary>One frame, then the frame's sleep; the action (if any) runs in the frame's input stage.</summary>
	public void Frame(Action events = null)
	{
		inputEvents = events;
		Engine.Step();
		if (FrameMilliseconds > 0) Thread.Sleep(FrameMilliseconds);
	}

	/// <summary>Acts on one input line.</summary>
	public void Handle(string line)
	{
		string[] w = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string cmd = w[0].ToLowerInvariant();
		// A path may hold spaces (NGUITools.AddChild names its objects "New Game Object"): tap takes the rest of the
		// line as the path, drag all of it but the last two words.
		string[] all = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (cmd == "tap" && all.Length > 2) w = new[] { all[0], string.Join(" ", all, 1, all.Length - 1) };
		if (cmd == "drag" && all.Length > 4) w = new[] { all[0], string.Join(" ", all, 1, all.Length - 3), all[all.Length - 2] + " " + all[all.Length - 1] };
		float x = 0, y = 0, seconds = 0;
		bool ok = cmd switch
		{
			"tap" or "screen" or "quit" or "back" => w.Length == (cmd == "tap" ? 2 : 1),
			"type" => w.Length == 3,
			"wait" => w.Length == 2 && Number(w[1], out seconds),
			"touch" => w.Length == 3 && Number(w[1], out x) && Number(w[2], out y),
			"drag" => w.Length == 3 && w[2].Split(' ').Length == 2 && Number(w[2].Split(' ')[0], out x) && Number(w[2].Split(' ')[1], out y),
			_ => false
		};
		if (!ok) { output.WriteLine("? " + line + "  (tap PATH | touch X Y | drag PATH X Y | type PATH TEXT | screen | back | wait SECONDS | quit)"); return; }
		if (cmd == "wait") { RunFor(seconds); return; }
		if (cmd == "quit") { Application.Quit(); return; }
		WaitUntilStill();
		if (cmd == "screen") { Screen(); return; }
		if (cmd == "back") { Engine.SetKey(KeyCode.Escape, true); Frame(); Engine.SetKey(KeyCode.Escape, false); Frame(); return; }
		if (cmd == "touch") { Press(null, new Vector3(x, y, 0f), new Vector3(x, y, 0f)); return; }
		GameObject target = WaitFor(w[1]);
		if (target == null) { output.WriteLine("no object at " + w[1]); return; }
		Vector3 at = ScreenPoint(target);
		if (cmd == "tap") Press(target, at, at);
		else if (cmd == "drag") Press(target, at, new Vector3(x, y, 0f));
		else Type(target, w[2]);
	}

	static bool Number(string s, out float value) { return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

	void RunFor(float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		do Frame(); while (Time.realtimeSinceStartup < end && !Engine.QuitRequested);
	}

	// Runs frames until the active objects have not changed for StillSeconds (or MaxWaitSeconds passed).
	void WaitUntilStill()
	{
		float start = Time.realtimeSinceStartup, since = start;
		string last = null;
		while (!Engine.QuitRequested && Time.realtimeSinceStartup - start < MaxWaitSeconds)
		{
			string now = Shown();
			if (now != last) { last = now; since = Time.realtimeSinceStartup; }
			else if (Time.realtimeSinceStartup - since >= StillSeconds) return;
			Frame();
		}
	}

	static string Shown()
	{
		StringBuilder sb = new StringBuilder();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) sb.Append(t.name).Append('\n');
		return sb.ToString();
	}

	GameObject WaitFor(string path)
	{
		float start = Time.realtimeSinceStartup;
		GameObject go;
		while ((go = Find(path)) == null && !Engine.QuitRequested && Time.realtimeSinceStartup - start < MaxWaitSeconds) Frame();
		return go;
	}

	// The active object at a path from a root; `Name#k` is the k-th active one of that name among its siblings.
	static GameObject Find(string path)
	{
		List<Transform> level = Roots();
		Transform found = null;
		foreach (string part in path.Trim('/').Split('/'))
		{
			int hash = part.LastIndexOf('#'), k = 1;
			string name = part;
			if (hash > 0 && int.TryParse(part.Substring(hash + 1), out k)) name = part.Substring(0, hash);
			else k = 1;
			found = level.FindAll(t => t.name == name).Find(t => --k == 0);
			if (found == null) return null;
			level = new List<Transform>();
			foreach (Transform c in found) if (c.gameObject.activeSelf) level.Add(c);
		}
		return found != null ? found.gameObject : null;
	}

	static List<Transform> Roots()
	{
		List<Transform> roots = new List<Transform>();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) if (t.parent == null) roots.Add(t);
		return roots;
	}

	// ---- touches ----

	static bool IsUI(GameObject go) { return go.GetComponentInParent<UIRoot>() != null; }

	// NGUI's UICamera reaches only a widget whose collider is on; a disabled UIButton has turned its collider off.
	static bool Disabled(GameObject go)
	{
		UIButton button = go.GetComponent<UIButton>();
		Collider col = go.GetComponent<Collider>();
		return (button != null && !button.isEnabled) || (col != null && !col.enabled);
	}

	// The UI camera of a widget's root, or the world camera (highest depth, none under a UI root).
	static Camera CameraFor(GameObject go)
	{
		UIRoot root = go.GetComponentInParent<UIRoot>();
		if (root != null) return root.GetComponentInChildren<Camera>();
		Camera best = null;
		foreach (Camera c in Camera.allCameras)
			if (c.GetComponentInParent<UIRoot>() == null && (best == null || c.depth > best.depth)) best = c;
		return best;
	}

	static Vector3 ScreenPoint(GameObject go)
	{
		Camera cam = CameraFor(go);
		Vector3 p = cam != null ? cam.WorldToScreenPoint(go.transform.position) : Vector3.zero;
		if (cam == null || float.IsNaN(p.x) || float.IsNaN(p.y)) p = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0f);
		return new Vector3(p.x, p.y, 0f);
	}

	// What a touch at a screen point meets, as Unity's mouse events find it: cameras from the highest depth,
	// the first collider hit (a widget's collider is NGUI's).
	static GameObject HitAt(Vector3 point)
	{
		List<Camera> cams = new List<Camera>(Camera.allCameras);
		cams.Sort((a, b) => b.depth.CompareTo(a.depth));
		foreach (Camera c in cams)
		{
			if (!c.pixelRect.Contains(point)) continue;
			RaycastHit hit;
			if (Physics.Raycast(c.ScreenPointToRay(point), out hit, c.farClipPlane, c.cullingMask & Physics.DefaultRaycastLayers))
				return hit.collider.gameObject;
		}
		return null;
	}

	// Press on target (or what is under from), held over the frames of the move to `to`, released there.
	void Press(GameObject target, Vector3 from, Vector3 to)
	{
		if (target == null) target = HitAt(from);
		bool ui = target != null && IsUI(target);
		if (target != null && !ui)
		{
			Collider col = target.GetComponentInChildren<Collider>();
			if (col == null) { output.WriteLine(target.name + " has no collider: nothing takes the touch"); return; }
			target = col.gameObject;
		}
		if (ui)
		{
			UICamera uiCam = target.GetComponentInParent<UIRoot>().GetComponentInChildren<UICamera>();
			if (uiCam != null && !uiCam.enabled) { output.WriteLine("UI input is off (" + target.name + " not touched)"); return; }
			if (Disabled(target)) { output.WriteLine(target.name + " is disabled: nothing takes the touch"); return; }
			UICamera.currentCamera = CameraFor(target);
			UICamera.hoveredObject = target;
			UICamera.currentTouch = new UICamera.MouseOrTouch { pos = from, current = target, pressed = target };
		}
		Engine.SetMousePosition(from);
		Engine.SetKey(KeyCode.Mouse0, true);
		Frame(() =>
		{
			if (target == null) return;
			if (!ui) { Send(target, "OnMouseDown"); return; }
			if (UICamera.selectedObject != target) UICamera.selectedObject = target;
			Send(target, "OnPress", true);
		});
		int frames = from == to ? 1 : DragFrames;
		Vector3 last = from;
		for (int i = 1; i <= frames; i++)
		{
			Vector3 p = Vector3.Lerp(from, to, i / (float)frames);
			Vector3 delta = p - last;
			last = p;
			Engine.SetMousePosition(p);
			Frame(() =>
			{
				if (target == null) return;
				if (!ui) { Send(target, "OnMouseDrag"); return; }
				UICamera.currentTouch.pos = p;
				UICamera.currentTouch.delta = delta;
				UICamera.currentTouch.totalDelta = p - from;
				if (delta != Vector3.zero) Send(target, "OnDrag", (Vector2)delta);
			});
		}
		Engine.SetKey(KeyCode.Mouse0, false);
		Frame(() =>
		{
			if (target == null) return;
			if (!ui)
			{
				if (from == to || HitAt(to) == target) Send(target, "OnMouseUpAsButton");
				Send(target, "OnMouseUp");
				return;
			}
			Send(target, "OnPress", false);
			if (from == to) Send(target, "OnClick");
		});
		UICamera.hoveredObject = null;
	}

	static void Send(GameObject go, string message, object arg = null)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	void Type(GameObject target, string text)
	{
		if (target.GetComponent<UIInput>() == null) { output.WriteLine(target.name + " is no UIInput"); return; }
		Vector3 at = ScreenPoint(target);
		Press(target, at, at);
		Frame(() => { UICamera.selectedObject = target; Send(target, "OnInput", text); });
		Frame(() => Send(target, "OnInput", "\n"));
	}

	// ---- the display ----

	void Screen()
	{
		output.WriteLine("== screen ==");
		PrintAll(Roots(), 0, false);
		output.WriteLine("== end ==");
		output.Flush();
	}

	// Active objects only; the second and later of one name among siblings get `#k`.
	void PrintAll(IEnumerable<Transform> siblings, int depth, bool ui)
	{
		Dictionary<string, int> seen = new Dictionary<string, int>();
		foreach (Transform t in siblings)
		{
			if (!t.gameObject.activeSelf) continue;
			int k;
			seen[t.name] = k = seen.TryGetValue(t.name, out k) ? k + 1 : 1;
			Print(t, k, depth, ui || t.GetComponent<UIRoot>() != null);
		}
	}

	void Print(Transform t, int k, int depth, bool ui)
	{
		StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(t.name);
		if (k > 1) line.Append('#').Append(k);
		UILabel label = t.GetComponent<UILabel>();
		tk2dTextMesh text = t.GetComponent<tk2dTextMesh>();
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) line.Append("  \"").Append(label.text.Replace("\n", "\\n")).Append('"');
		if (text != null && !string.IsNullOrEmpty(text.text)) line.Append("  \"").Append(text.text.Replace("\n", "\\n")).Append('"');
		UISprite sprite = t.GetComponent<UISprite>();
		if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName)) line.Append("  <").Append(sprite.spriteName).Append('>');
		if (t.GetComponent<UIInput>() != null) line.Append("  [input]");
		else if (ui && (t.GetComponent<UIButtonMessage>() != null || t.GetComponent<UIButton>() != null || t.GetComponent<UIEventListener>() != null || t.GetComponent<UIImageButton>() != null)) line.Append("  [button]");
		if (ui && Disabled(t.gameObject)) line.Append("  [disabled]");
		UICheckbox box = t.GetComponent<UICheckbox>();
		if (box != null) line.Append(box.isChecked ? "  [x]" : "  [ ]");
		if (!ui && t.GetComponent<Collider>() != null)
		{
			Vector3 p = ScreenPoint(t.gameObject);
			line.Append(string.Format(CultureInfo.InvariantCulture, "  @({0:0},{1:0})", p.x, p.y));
		}
		output.WriteLine(line.ToString());
		List<Transform> children = new List<Transform>();
		foreach (Transform child in t) children.Add(child);
		PrintAll(children, depth + 1, ui);
	}
}
