/*
 * Retries server-side finalisation of territory node ownership for nodes that report they need it.
 * TerritoryState passes each changed node to NodeChanged, which queues it once and starts a single
 * coroutine on the game manager's coroutine helper. The coroutine wakes on a timer and sends a
 * finalise command for each queued node; with mocked comms it also injects a matching local
 * ownership feed. A node leaves the queue when it no longer needs a nudge or after MAX_NUDGE
 * nudges. The coroutine ends when the queue is empty or the profile is no longer in an active
 * territory war.
 */
using com.torvinex.panda.proto;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TerritoryNodeNudger
{
    /// <summary>
    /// Number of nudges after which a node is dropped even if it is still unresolved, so a node
    /// stays queued for at most about three timer periods.
    /// </summary>
    private const int MAX_NUDGE = 3;
    private TerritoryState territoryState;
    private List<NudgableNode> NodesToNudge = new List<NudgableNode>();
    /// <summary>
    /// Set by the coroutine itself and cleared on each of its exits; while it is set, NodeChanged
    /// does not start a second coroutine.
    /// </summary>
    private bool nudgerCoroutineExists;

	public TerritoryNodeNudger(TerritoryState state)
	{
		territoryState = state;
	}

    public void NodeChanged(TerritoryNode node)
    {
        if (node.ShouldBeNudgedForOwnership() && !IsNodeInNudgeList(node))
        {
            Logger.DebugCh("Contests", "Queing territory node " + node.Template.id + " for ownership nudging.");
            NodesToNudge.Add(new NudgableNode(node));
            InitCoroteneIfRequired();
        }
    }

    private bool IsNodeInNudgeList(TerritoryNode node)
    {
        return NodesToNudge.Exists(n => n.Node == node);
    }

    private void InitCoroteneIfRequired()
    {
        if (!nudgerCoroutineExists)
        {
            // Unity runs a started coroutine up to its first yield at once, so the flag is already
            // set when this returns, and a second node queued in the same frame does not start
            // another coroutine.
            GameManager.instance.GetCoroutineHelper().StartCoroutine(NudgerTask());
        }
    }

    private IEnumerator NudgerTask()
    {
        Logger.DebugCh("Contests", "Started territory ownership nudger coroutine.");

        nudgerCoroutineExists = true;
        while (NodesToNudge.Count > 0)
        {
            // Waits one second less than the comms audit frame, but never less than three seconds:
            // a 10 second frame gives 9, a 2 second frame gives 3.
            var seconds = Mathf.Max(3f, GameManager.instance.gameConfig.globalSettings.commsAuditFrameSeconds - 1f);
            yield return new WaitForSeconds(seconds);

            if (!IsInValidStateForCoroutine())
            {
                // Exits without clearing the queue; nodes left in it are processed again only
                // after a later NodeChanged starts a new coroutine.
                nudgerCoroutineExists = false;
                yield break;
            }

            // Walks backwards so that RemoveAt on the current index does not shift entries still
            // to be visited.
            for (int i = NodesToNudge.Count - 1; i >= 0; i--)
            {
                var nodeToNudge = NodesToNudge[i];
                if (nodeToNudge.Node.ShouldBeNudgedForOwnership())
                {
                    Logger.DebugCh("Contests", "Nudging territory node " + nodeToNudge.Node.Template.id + " for ownership.");

                    if (GameManager.HasInstance() && GameManager.instance.profile != null)
                    {
                        // Nudge the server first
                        var myClanWar = GameManager.instance.profile.GetClanWar();
                        if (myClanWar != null)
                        {
                            var command = new FinaliseTerritoryNodeOwnershipCommand(nodeToNudge.Node.Template.id, myClanWar.id);
                            command.execute();
                        }
                    }

                    // Also nudge local state to account for feed message delays from server
                    if (GameManager.instance.mockedComms)
                    {
                        var change = new TerritoryNodeClanChangeNotificationTO
                            {
                                clanId = nodeToNudge.Node.FindWinningClan().ClanId,
                                nodeId = nodeToNudge.Node.Template.id,
                                owned = true
                            };

                        var feed = new NotificationTO
                            {
                                notificationType = NotificationType.TERRITORY_NODE_CLAN_CHANGE,
                                territoryNodeClanChange = change
                            };

                        var feeds = new NotificationsTO();
                        feeds.notifications.Add(feed);

                        GameManager.instance.FeedCollection.AddLiveFeed(feeds, false);
                    }

                    nodeToNudge.NudgedCount++;
                    if (nodeToNudge.NudgedCount >= MAX_NUDGE)
                    {
                        NodesToNudge.RemoveAt(i);
                    }
                }
                else
                {
                    // No longer requires a nudge, remove from nudge list
                    NodesToNudge.RemoveAt(i);
                }
            }
        }

        nudgerCoroutineExists = false;
        Logger.DebugCh("Contests", "Ended territory ownership nudger coroutine.");
    }

    private bool IsInValidStateForCoroutine()
    {
        var userProfile = GameManager.instance.profile;
        return userProfile != null && userProfile.IsInActiveTerritoryWar() && (GameManager.instance.AuditChangeManager != null || GameManager.instance.mockedComms);
    }

    private class NudgableNode
    {
        public NudgableNode(TerritoryNode node)
        {
            Node = node;
        }

        public TerritoryNode Node { get; private set; }
        public int NudgedCount;
    }
}
