/*
 * Collects a message of up to 60 characters and shares the last replay with it. Show opens the
 * panel and stores a callback. Confirming executes the share command, runs the callback and
 * closes; cancelling closes without running it.
 */
using System;
using UnityEngine;

public class ShareReplayPanel : MonoBehaviour
{
    public UIInput input;
    public UIButton Confirm;
    public UIButton Cancel;
    public Action OnFinished;

    private int maxLength;
    private string msg;

    private void Start()
    {
        maxLength = 60;
        if (input != null)
        {
            input.maxChars = maxLength;
        }
    }

    public void ConfirmClicked()
    {
        msg = input.text;

        ShareLastReplayCommand shareLastReplay = new ShareLastReplayCommand(msg);
        shareLastReplay.execute();

        if (OnFinished != null)
        {
            OnFinished();
        }

        Close();
    }

    public void Close()
    {
        // The callback is cleared before destroying, so it cannot run again from this panel.
        OnFinished = null;

        if (this)
        {
            Destroy(gameObject);
        }
    }

    public void CancelClicked()
    {
        Close();
    }

    public static void Show(Action callback)
    {
        GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/ShareReplayPanel");

        ShareReplayPanel shareReplayPanel = panel.GetComponent<ShareReplayPanel>();
        shareReplayPanel.OnFinished = callback;
    }

}
