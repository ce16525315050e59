/*
 * Measures the average frame rate over fixed intervals of real time, 120 seconds by default. When
 * analytics has started, it reports the result as a Perf.Fps event. Update counts frames until the
 * deadline passes, then divides by the interval, resets the count and schedules the next deadline.
 * Subclasses can override ReportFps to change reporting, or make GetUpdateInterval return 0 or
 * less to stop measuring.
 */
using System.Collections.Generic;
using UnityEngine;

public class FpsRecorder : MonoBehaviour {
  private int         frames     = 0;
  private float       nextTime   = 0;

  private float       updateInterval = 120.0f;

  protected float fps;

  void Start ()
  {
    SetNextTime(Time.realtimeSinceStartup);
  }

  void Update () {
    // GetUpdateInterval only switches measuring on or off; the deadline and the divisor use the
    // updateInterval field.
    if (GetUpdateInterval() > 0) {
      var currentTime = Time.realtimeSinceStartup;
      if (currentTime >= nextTime) {
        SetNextTime(currentTime);
        // Divides by the nominal interval, not the time actually elapsed, and the frame that
        // passes the deadline is not counted; 3600 frames over 120 seconds give 30.
        fps = (frames / updateInterval);
        frames = 0;
        if (fps != 0) {
          ReportFps();
        }
      } else {
        ++frames;
      }
    }
  }

  protected virtual float GetUpdateInterval() {
    return updateInterval;
  }

  protected virtual void ReportFps() {
    if (Analytics.IsStarted) {
      var param = new Dictionary<string, object> {
        { "timing_seconds", fps }
      };

      Analytics.TrackEvent("Perf.Fps", param);
    }
  }
  private void SetNextTime(float time) {
    nextTime = time + updateInterval;
  }

  public void DontDestroy() {
    DontDestroyOnLoad(gameObject);
  }
}
