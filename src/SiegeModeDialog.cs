/*
 * Shows the UI/SiegeMode panel on top of the root for timeToShow seconds, timed with
 * Time.deltaTime in Update, then closes it: the object is destroyed and OnClose is called.
 */
using UnityEngine;

public class SiegeModeDialog : GameUiPanel {

    public System.Action OnClose;
    public float timeToShow = .6f;
    private float timeShown;
    private bool done;
   
    private void Start() {
        done = false;
        timeShown = 0.0f;
        DoIntro();
    }

    private void Update() {
        if (!done) {
            timeShown += Time.deltaTime;
            if (timeShown > timeToShow) {
                DoOutro();
                // done keeps Close from firing again in the frames before the deferred Destroy
                // takes effect.
                done = true;
            }
        }
    }

    private void DoIntro() {
    }

    private void DoOutro() {
        Close();
    }
    
    /// <summary>
    /// Close can also be called directly, and it calls OnClose on each call.
    /// </summary>
    public void Close() {
        Destroy(gameObject);
        if (OnClose != null) {
            OnClose();
        }
    }

    public static SiegeModeDialog Show(System.Action closeCallback) {

        string prefab_path = "UI/SiegeMode";

        GameObject panel = RootUI.AddPanelToTopOfRoot(prefab_path).gameObject;
        // The panel's GameObject must carry a SiegeModeDialog component, or setupBasics
        // dereferences null.
        SiegeModeDialog newdialog = setupBasics(panel, closeCallback);

        return newdialog;
    }

    private static SiegeModeDialog setupBasics(GameObject go, System.Action onClose)
    {
        SiegeModeDialog dialog = go.GetComponent<SiegeModeDialog>();
        
        dialog.OnClose = onClose;
    
        return dialog;
    }

}
