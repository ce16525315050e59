/*
 * Debug panel that creates or deletes fake villages on a server picked from a popup list. Awake
 * fills the list with three server labels and a parallel list of hosts. createFakePlayer checks
 * the inputs, snapshots the current world and queues one CreateFakeVillage command per requested
 * player. executeNext then runs those commands one at a time. The count buttons keep the number of
 * players between 1 and 50.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FakePlayerPanel : GameUiPanel {
    public UILabel namePrefixInput;
    public UILabel trophiesInput;
    public UILabel clannameInput;
    public UILabel countLabel;
    public UIPopupList serverSelection;

    /// <summary>
    /// Parallel to the popup's items: entry i is the host for the label at position i, so both
    /// lists must be filled in the same order.
    /// </summary>
    private List<string> serverPaths;

    private int count = 1;

    /// <summary>
    /// Commands wait here and are removed from the front one at a time as each one starts.
    /// </summary>
    private List<CreateFakeVillage> commandQueue = new List<CreateFakeVillage>();

    public static FakePlayerPanel AddToRootUI() {
        var ui = RootUI.QueuePanelOnRoot("UI/FakePlayerPanel");
        var panel = ui.gameObject;
        FakePlayerPanel fpp = panel.GetComponent<FakePlayerPanel>();
        return fpp;
    }

    void Awake() {
        var servers = new List<string>();
        serverPaths = new List<string>();
        servers.Add("Integration");
        serverPaths.Add("int-server-1.example");
        servers.Add("Staging");
        serverPaths.Add("staging-server-1.example");
        servers.Add("Dev");
        serverPaths.Add("localhost");
        serverSelection.items = servers;
        serverSelection.selection = servers[0];

        countLabel.text = count.ToString();
    }

    string GetSelectedServerHost() {
        int index = serverSelection.items.IndexOf(serverSelection.selection);
        // Relies on the selection being one of the items so the index matches an entry in
        // serverPaths.
        return serverPaths[index];
    }

    void createFakePlayer() {
        Debug.Log("creating");
        Debug.Log(namePrefixInput.text);
        Debug.Log(trophiesInput.text);
        if (namePrefixInput.text == null || namePrefixInput.text.Length == 0) {
            AlertToast.AddToRootUI("Name prefix is missing");
            return;
        }
        if (trophiesInput.text == null || trophiesInput.text.Length == 0) {
            AlertToast.AddToRootUI("Trophies is missing");
            return;
        }

        var localPlayer = new com.torvinex.panda.proto.PlayerStateTO();

        // Every queued village gets the same snapshot of the world that is currently shown.
        WorldView.current.world.PopulateToTransferObject(localPlayer);

        AlertToast.AddToRootUI("Creating " + count + " players...");
        for (int i = 1; i <= count; i++) {
            // Names are the prefix plus a number starting at 1; for example, prefix "bot" with a
            // count of 3 gives bot1, bot2 and bot3. int.Parse throws if the trophies text is not a
            // whole number.
            var command = new CreateFakeVillage(GetSelectedServerHost(), localPlayer.world, namePrefixInput.text + i, int.Parse(trophiesInput.text), clannameInput.text);
            commandQueue.Add(command);
        }
        executeNext();
        close();
    }

    void executeNext() {
        if (commandQueue.Count > 0) {
            var next = commandQueue[0];
            commandQueue.RemoveAt(0);
            // Starts the next command only after this one has finished, so the commands run one
            // after another instead of all at once.
            next.OnFinished += executeNext;
            next.execute();
        }
    }

    void deleteAllFakePlayers() {
        new DeleteAllFakeVillages(GetSelectedServerHost()).execute();
    }

    void incrementCount() {
        // Keeps the count at 50 or below. The label is refreshed even when the value does not
        // change.
        if (count < 50) {
            count++;
        }
        countLabel.text = count.ToString();
    }

    void decrementCount() {
        if (count > 1) {
            count--;
        }
        countLabel.text = count.ToString();
    }

    void close() {
        Debug.Log("closing");
        Destroy(gameObject);
    }
}
