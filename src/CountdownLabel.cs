/*
 * Shows the time left until an end time on a label and refreshes it only when the display can
 * change. Update counts a local timer down by frame time and asks the server clock for the real
 * remaining time only when that timer runs out. Once the end time is reached, the label shows the
 * completion text or a zero time, and onComplete fires once per end time.
 */
using System;
using UnityEngine;


// component that keeps a label up to date as a countdown timer.
public class CountdownLabel : MonoBehaviour {
    public UILabel label;

    // internal timer that decreases as Update goes on.
    private float countdown = 0;
    private DateTime endTime;
    private string textOnComplete;

    public bool processedComplete;
    public Action onComplete;
	public bool hhmmssFormat;

	public UILabel GetLabel() {
		if (label == null) {
			label = GetComponent<UILabel>();
		}
		return label;
	}

    /// <summary>
    /// Changing the end time zeroes the countdown to force a refresh on the next frame, and clears
    /// processedComplete so onComplete can fire again. Passing the same end time changes nothing.
    /// </summary>
    public void SetEndTime(DateTime endTime) {
        if (this.endTime != endTime) {
            this.endTime = endTime;
            countdown = 0;
            processedComplete = false;
        }
    }

    public void SetTextOnComplete(string text) {
        this.textOnComplete = text;
    }

	void Update () {
        countdown -= Time.deltaTime;
        if (countdown <= 0) {

			TimeSpan timeLeft = (endTime - ServerTime.GetInstance().GetCurrentTime());
            if (timeLeft.Ticks > 0) {
                // Waits only for the sub-second part, so the next refresh lands on a whole-second
                // boundary. For example, 5.3 s left gives 0.3 s, and the next refresh happens at
                // 5.0 s.
                countdown = timeLeft.Milliseconds * 0.001f;
				if (!hhmmssFormat) {
					label.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft, false);
				}
				else {
					label.text = DateUtils.GetHMSTimeDigitString(timeLeft);
				}
            }
            else {
                // After completion, re-check only every 10 seconds. A later SetEndTime still
                // resets this to zero at once.
                countdown = 10f;
                timeLeft = TimeSpan.Zero;
                if (textOnComplete != null) {
                    label.text = textOnComplete;
                }
				else if (!hhmmssFormat) {
					label.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft, false);
				}
				else {
					label.text = DateUtils.GetHMSTimeDigitString(timeLeft);
				}

                if (!processedComplete) {
                    processedComplete = true;
                    if (onComplete != null) {
                        onComplete();
                    }
                }
            }
        }	
	}
}
