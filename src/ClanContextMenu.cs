/*
 * Shows one popup menu for a clan, with view, join and report actions. AddToRootUI closes any open
 * menu, spawns the left- or right-aligned prefab shifted by the given position, and stores the
 * clan, join type and close callback on the static instance. Each exit goes through
 * closeWithActionResult, which reports the action with the clan id and name, destroys the menu and
 * clears the instance. Joining hides the menu first and closes it only when the join confirmation
 * calls OnRequestClick.
 */
using UnityEngine;

public class ClanContextMenu : GameUiPanel
{
    /// <summary>
    /// Only one menu is tracked at a time; AddToRootUI and RemoveInstance close the previous one
    /// through this field.
    /// </summary>
    private static ClanContextMenu instance;
    public ClanContextClosed  OnClosed;
    
    public Clan clan;
    
    public SimpleButtonSymbol joinButton;
    public SimpleButtonSymbol viewButton;
    private ClanJoinType joinType;

    void Start()
    {
        // we need the +z otherwise the backing collide area is actually behind everything else in the scene
        transform.localPosition += new Vector3(0, 0, -50.0f);
        
        if (clan == null)
        {
            return;
        }
    }

    public static void RemoveInstance()
    {
        if (instance != null)
        {
            instance.close();
            instance = null;
        }
    }

    public static ClanContextMenu AddToRootUI(Vector3 screenPosition, Clan clan, ClanContextClosed onClosed, bool leftAligned, ClanJoinType type)
    {
        if (instance != null)
        {
            instance.close();
        }
        // With a null clan no menu is created and the call returns null, because close above has
        // already cleared instance.
        if (clan != null)
        {
            GameObject go;
            if (leftAligned)
            {
                go = RootUI.AddGameObjectToRoot("UI/ClanContextMenuLeft").gameObject;
            }
            else
            {
                go = RootUI.AddGameObjectToRoot("UI/ClanContextMenu").gameObject;
            }
            
            // adjust position towards center of the screen
            var pos = go.transform.position + screenPosition;
            go.transform.position = pos;
            
            instance = go.GetComponent<ClanContextMenu>();
            instance.clan = clan;
            instance.OnClosed = onClosed;
            instance.joinType = type;
        }
        return instance;
    }

    private void closeWithActionResult(ClanContextAction action)
    {
        if (OnClosed != null)
        {
            // note: we just send the clanId just for convenience - it is already stored in clan as clan.clanId
             OnClosed(action, clan.clanId, clan.clanName);
        }
         
         
        Destroy(this.gameObject);
        instance = null;
    }

    private void close()
    {
        closeWithActionResult(ClanContextAction.None);
    }

    void ViewClicked()
    {
        // Closing first sends View to the callback and clears the singleton before the details
        // screen opens.
        closeWithActionResult(ClanContextAction.View);
        
        ClanDetails.AddToRootUIWithClan(clan, joinType);
    }

    void JoinClicked()
    {
        // The menu is hidden rather than destroyed, so OnRequestClick can still report Join and
        // destroy it once the confirmation answers.
        gameObject.SetActive(false);
        
        ClanHandler.GetInstance().RequestJoinClanWithConfirmation(clan, OnRequestClick, joinType );
    }
    
    void ReportClicked()
    {
        ReportScreen.Show(clan.clanId, clan.clanName, true);
        close();
    }

    void OnRequestClick()
    {
        closeWithActionResult(ClanContextAction.Join);
    }
}
