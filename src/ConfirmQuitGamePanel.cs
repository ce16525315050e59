/*
 * Shows a quit-confirmation panel at the top of the UI root and keeps at most one through a static
 * reference. Yes shuts the game down through GameManager, and No destroys the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfirmQuitGamePanel : GameUiPanel 
{

    public static string RESOURCE_NAME = "UI/ConfirmQuitGame";

    private static ConfirmQuitGamePanel instance;

    private void Start ()
    {
        
    }

    private void Update()
    {
        
    }

    public void Remove()
    {
        Destroy(gameObject);
        // Cleared after destroying so Exists reports false and the next CreateAndAddToRoot has
        // nothing to remove.
        instance = null;
    }



    public static ConfirmQuitGamePanel CreateAndAddToRoot()
    {
		if ( instance != null)
		{
            instance.Remove();
		}

		GameObject go = RootUI.AddPanelToTopOfRoot(  RESOURCE_NAME ).gameObject;
		instance = go.GetComponent<ConfirmQuitGamePanel>();
        
        return instance;
    }

    public void OnYesClicked()
    {
        // Quit Game
        GameManager.instance.Shutdown();
    }

    public void OnNoClicked()
    {
        Remove();
    }

    public static bool Exists()
    {
		return ( instance != null);
    }
}
