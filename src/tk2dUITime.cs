using UnityEngine;


/// <summary>
/// Tracks a UI frame time that ignores Time.timeScale. Init seeds it, and Update must run once per
/// frame.
/// </summary>
public static class tk2dUITime {
  private static float _deltaTime = 1.0f/60.0f;
  public static float deltaTime { get { return _deltaTime; } }
  
  public static void Init() {
    lastRealTime = Time.realtimeSinceStartup;
    _deltaTime = Time.maximumDeltaTime;
  }
  
  private static double lastRealTime;
  public static void Update() {
    double realTime = Time.realtimeSinceStartup;
    if (Time.timeScale < 0.001f) {
      // While time is effectively paused, real elapsed time is used, capped at 1/15 s, about 0.067
      // s.
      _deltaTime = Mathf.Min(1.0f / 15.0f, (float)(realTime - lastRealTime));
    } else {
      // Undoes the scaling. Example: a scaled delta of 0.01 at scale 0.5 gives 0.02.
      _deltaTime = Time.deltaTime / Time.timeScale;
    }
    lastRealTime = realTime;
  }
}
