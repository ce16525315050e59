/*
 * Holds the client-side state of one territory war: nodes keyed by template id and built lazily,
 * the clan in each starting slot, rival data, flag settings and a points multiplier.
 * PopulateFromTo fills it from server transfer objects, and GetNode creates a node from config on
 * first request and subscribes to its change event. Each node change goes first to the nudger,
 * which retries ownership finalisation, and is then re-raised through OnChanged. Most count and
 * points queries walk the config templates of the current war's map and look nodes up without
 * creating them.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TerritoryState
{
    /// <summary>
    /// Raised with the node that changed, or with null after a full repopulate.
    /// </summary>
    public event Action<TerritoryNode> OnChanged;
    public string WarTemplateId { get; private set; }
    /// <summary>
    /// Clan id per starting slot: index n holds the owner of nodes whose template ownerClan is n +
    /// 1, and an empty string marks an unknown slot. Null until PopulateFromTo or
    /// PopulateForOfflineTesting runs.
    /// </summary>
    public List<string> ClanIds { get; private set; }

    private Dictionary<string, TerritoryNode> nodesById = new Dictionary<string, TerritoryNode>();
    /// <summary>
    /// Stays 1 until PopulateFromTo derives it from the rivals' trophies.
    /// </summary>
    private float pointsMultiplier = 1.0f;
    private Dictionary<string, ClanFlagSettingTO> flagSettings = null;
    private TerritoryNodeNudger Nudger;
    public List<ClanWarRivalTO> Rivals = null;

    public TerritoryState()
    {
        Nudger = new TerritoryNodeNudger(this);
    }

    public TerritoryNode GetNode(TerritoryNodeTemplate node)
    {
        return node != null ? GetNode(node.id) : null;
    }

    public List<TerritoryNode> GetStartNodes()
    {
		List<TerritoryNode> nodes = new List<TerritoryNode> ();

		foreach (TerritoryNode tn in this.nodesById.Values) {
			// A nonzero template ownerClan marks a starting node assigned to a clan slot.
			if (tn != null && tn.Template != null && tn.Template.ownerClan != 0) {
				nodes.Add (tn);
			}
		}

		return nodes;
    }

    /// <summary>
    /// Returns the cached node, or builds one from config when createIfRequired is set. An id with
    /// no template logs a config error and returns null without caching anything. The count and sum
    /// queries pass false so that they do not add nodes.
    /// </summary>
    public TerritoryNode GetNode(string nodeId, bool createIfRequired = true)
    {
        TerritoryNode node = null;
        if (nodesById.ContainsKey(nodeId))
        {
            node = nodesById[nodeId];
        }
        else if (createIfRequired)
        {
            var template = TerritoryConfigUtils.FindNodeById(nodeId);
            if(template != null)
            {
                node = new TerritoryNode(template, this);
                node.OnChanged += OnTerritoryNodeChanged;
                nodesById[nodeId] = node;
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Territory node with id: " + nodeId + " does not exist.");
            }
        }

        return node;
    }
    
    /// <summary>
    /// Concatenates the perks of every owned node, so a perk that appears on two nodes is listed
    /// twice.
    /// </summary>
    public List<string> FindPerksUnlockedForClanId(string clanId)
    {
        var perks = new List<string>();
        foreach(var nodeId in nodesById.Keys)
        {
            var node = nodesById[nodeId];
            if (node.OwnerClanId == clanId && node.Template.perks.Count > 0)
            {
                perks.AddRange(node.Template.perks);
            }
        }

        return perks;
    }

    public int CalculateTerritoryPointsForClanId(string clanId)
    {
        int count = 0;
        foreach (var nodeId in nodesById.Keys)
        {
            var node = nodesById[nodeId];
            if (node.OwnerClanId == clanId)
            {
                count += node.Template.territoryPoints;
            }
        }

        return count;
    }

    public int CalculateTotalTerritoryPointsInMap()
    {
        int total = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var templ in nodeTemplates)
            {
                total += templ.territoryPoints;
            }
        }

        return total;
    }

    /// <summary>
    /// Counts only the map templates that already have a node object, not every template on the
    /// map.
    /// </summary>
    public int FindTotalTerritoriesCount()
    {
        var count = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var n in nodeTemplates)
            {
                var node = GetNode(n.id, false);
                if(node != null)
                {
                    count++;
                }
            }
        }

        return count;
    }

    public int FindTerritoriesTakenCount()
    {
        var count = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var n in nodeTemplates)
            {
                var node = GetNode(n.id, false);
                if (node != null && node.HasOwner())
                {
                    count++;
                }
            }
        }

        return count;
    }
    
    /// <summary>
    /// Templates without a node object count as left here, whereas the points-not-taken sum further
    /// down skips them.
    /// </summary>
    public int FindTerritoriesLeftCount()
    {
        var count = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var n in nodeTemplates)
            {
                var node = GetNode(n.id, false);
                if (node == null || !node.HasOwner())
                {
                    count++;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Needs ClanIds to be populated first. Example: with ClanIds [a, b, c], clanId c gives 2; an
    /// unknown id is logged and maps to slot 0.
    /// </summary>
    public int GetIndexForClanId(string clanId)
    {
        var index = ClanIds.IndexOf(clanId);
        if (index < 0)
        {
            index = 0; // If clan can't be found, just return stripe '0'.
            Logger.ErrorCh("config", ErrorCode.TW_CLAN_INDEX, "Clan id " + clanId + " is not part of the territory war");
        }
        return index;
    }

    public void PopulateFromTo(TerritoryWarTO to, ClanWarTO clanWar, Dictionary<string, ClanFlagSettingTO> flags)
    {
        flagSettings = flags;
        if (clanWar != null)
        {
            Rivals = clanWar.rivals;
        }

        // The steps from here read clanWar.rivals directly, so the call needs a clanWar that
        // carries rivals.
        WarTemplateId = to.territoryWarTemplateId;
        var clanCount = clanWar.rivals.Count;
        // Rebuilds ClanIds with one empty slot per rival before the nodes fill in their owners.
        PopulateEmptyClanIds(clanCount);

        foreach (var node in to.nodes)
        {
            var templateNode = GetNode(node.nodeId);
            if (templateNode != null)
            {
                templateNode.PopulateFromTo(node, clanWar.rivals);

                // Records the owner of a starting node in its slot when that slot lies within the
                // rival count. Example: template ownerClan 2 owned by clan x sets ClanIds[1] to x;
                // ownerClan 0, or a value above the rival count, is skipped.
                if (templateNode.Template.ownerClan > 0 && !string.IsNullOrEmpty(templateNode.OwnerClanId) && templateNode.Template.ownerClan <= clanCount)
                {
                    ClanIds[templateNode.Template.ownerClan - 1] = templateNode.OwnerClanId;
                }

                // Offers each populated node to the nudger, so that nodes arriving from the server
                // already awaiting finalisation are queued.
                Nudger.NodeChanged(templateNode);
            }
        }

        CalculatePointsMultiplier(clanWar.rivals);
        // Null tells listeners that the whole state changed rather than one node.
        BroadcastChanged(null);
    }

    private void CalculatePointsMultiplier(List<ClanWarRivalTO> rivals)
    {
        // With no rivals, the multiplier is computed from Int32.MaxValue.
        int minTrophies = Int32.MaxValue;
        foreach (var rival in rivals)
        {
            if (rival.startTrophies < minTrophies)
            {
                minTrophies = rival.startTrophies;
            }
        }

        pointsMultiplier = GameManager.instance.gameConfig.CalcTerritoryWarPointMultiplier(minTrophies, WarTemplateId);
    }

    private void PopulateEmptyClanIds(int len)
    {
        ClanIds = new List<string>(len);
        for (var i = 0; i < len; i++)
        {
            ClanIds.Add(string.Empty);
        }
    }
    
    public TerritoryNode FindGoodNodeToAttackForClan(string clanId, string currentSelection = null)
    {
        // A current selection that the clan can still attack is returned unchanged.
        if (!string.IsNullOrEmpty(currentSelection) && CanClanAttackNodeId(clanId, currentSelection))
        {
            return GetNode(currentSelection);
        }

        var nodes = FindAllNodesAttackableByClan(clanId);

        // Sorts by descending score, so the node whose leading clan is closest to the required
        // points comes first and nodes already past the requirement (score -1) come last. Returns
        // null when no node is attackable.
        nodes.Sort((a,b) => -(GetSortingScoreForAttack(a, clanId)).CompareTo(GetSortingScoreForAttack(b, clanId)));
        return nodes.Count > 0 ? nodes[0] : null;
    }

    public TerritoryNode FindStarterNodeForClan(string clanId)
    {
        TerritoryNode starter = null;
        if (string.IsNullOrEmpty(clanId) == false)
        {
			// Dictionary order decides which node is returned when a clan owns several starting
			// nodes.
			foreach (var tn in this.nodesById.Values) 
			{
				if (tn != null && tn.Template != null && tn.OwnerClanId == clanId && tn.Template.ownerClan != 0)
				{
					starter = tn;
					break;
				}
			}
        }
        return starter;
    }
    
    /// <summary>
    /// Example: with 100 points required, a leading clan on 80 scores 80, while a leading clan on
    /// 120 scores -1 and ranks below any node still short of the requirement.
    /// </summary>
    private static int GetSortingScoreForAttack(TerritoryNode node, string clanId)
    {
        var highestPoints = node.GetHighestClanPoints();
        return highestPoints > node.GetPointsRequired() ? -1 : highestPoints;
    }
    
    public bool CanClanAttackNodeId(string clanId, string nodeId)
    {
        // Uses the creating overload, so asking about a node not seen before adds it.
        var node = GetNode(nodeId);
        return node != null ? node.CanClanAttack(clanId) : false;
    }

    public List<TerritoryNode> FindAllNodesAttackableByClan(string clanId)
    {
        var nodes = new List<TerritoryNode>();
        // Iterates over a copy of the keys because GetNode below can add neighbour nodes to
        // nodesById, and changing a dictionary while enumerating it throws.
        foreach (var nodeId in new List<string>(nodesById.Keys))
        {
            var node = nodesById[nodeId];
            if (node.OwnerClanId == clanId)
            {
                var neighbours = node.NeighbourTemplates;
                for (var i = neighbours.Count - 1; i >= 0; i--)
                {
                    var potentialTargetNode = GetNode(neighbours[i]);
                    // Skips nodes already in the list because two owned nodes can share a
                    // neighbour.
                    if (potentialTargetNode.CanBeAttackedByAnyClan() && !nodes.Contains(potentialTargetNode))
                    {
                        nodes.Add(potentialTargetNode);
                    }
                }
            }
        }
        return nodes;
    }

    private void OnTerritoryNodeChanged(TerritoryNode obj)
    {
        // The nudger runs before listeners are told.
        Nudger.NodeChanged(obj);
        BroadcastChanged(obj);
    }

    private void BroadcastChanged(TerritoryNode nodeChanged)
    {
        if (OnChanged != null)
        {
            OnChanged(nodeChanged);
        }
    }

    public int GetRewardForPositionIndex(int index)
    {
        // Index 0 gives 400 and index 3 gives 100; index 4 gives 0, and larger indexes give
        // negative values.
        int positionBonus = (4 - index) * 100;
        return positionBonus;
    }

    /// <summary>
    /// Used to populate some local state for testing purposes.
    /// </summary>
    public void PopulateForOfflineTesting()
    {
        var user = GameManager.instance.profile;
        var clan = user.GetClan();
        // When the player is not in a clan, they join a generated clan 0 as leader, and that clan
        // then fills slot 1.
        if (clan == null)
        {
            clan = CreateClan(0);
            user.JoinClan(clan, DateTime.Now, ClanRoleTO.LEADER);
        }

        clan.ClanWar.SetDebugTerritoryState(this);
        PopulateEmptyClanIds(4);
		// A war that has already ended is pushed to end one minute from now, so the test war is
		// running.
		if (clan.ClanWar.EndTime < ServerTime.GetInstance ().GetCurrentTime ()) {
			clan.ClanWar.EndTime = ServerTime.GetInstance ().GetCurrentTime ().AddMinutes (1);
		}
        WarTemplateId = "tw1";
        var template = FindTerritoryWarTemplate();
        var nodes = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);

        foreach (var t in nodes)
        {
            if (t.ownerClan > 0)
            {
                var node = GetNode(t);
                var nodeto = new TerritoryNodeTO();
                nodeto.nodeId = t.id;
                // Slot 1 reuses the player's clan, and other slots get a generated clan numbered
                // by slot. ClanIds has four entries here, so a template ownerClan above 4 would be
                // out of range.
                var testClan = t.ownerClan == 1 ? clan : CreateClan(t.ownerClan);
                if (t.ownerClan > 0)
                {
                    ClanIds[t.ownerClan - 1] = testClan.clanId;
                }
                var members = testClan.GetMembers().ConvertAll(m => m.clide);
                node.SetOwnerClan(testClan.clanId);
                // Assigns up to 10 members and leaves at least one member out: a 50-member clan
                // gives 10.
                var count = Math.Min(members.Count - 1, 10);
                node.SetClanValues(testClan.clanId, 1000, members.GetRange(0, count));
                members.RemoveRange(0, count);
            }
        }
    }

    private Clan CreateClan(int index)
    {
        var testClanMembers = new List<ClanMember>();
        var maxOfflineClanMembers = 50; // Should ideally be the same as our max clan member count.
        var adminMembers = 6; // Should ideally be the same as our max clan admin count
        for (var i = 0; i < maxOfflineClanMembers; i++)
        {
            // The first six of the fifty members are elders and the rest regular; member ids join
            // the clan index and the position, as in 2e0.
            var role = i < adminMembers ? ClanRoleTO.ELDER : ClanRoleTO.REGULAR;
            testClanMembers.Add(new ClanMember("offlinemember " + i, index + "e" + i, i*50, role));
        }
        var clanName = "Territory clan " + index;
        var testClan = ClanHandler.GetInstance().FindOrCreateClan("offlineclan" + index, clanName);
        testClan.RandomizeClanFlag();
        testClan.InitWithDebugData(clanName, 5, testClanMembers, 2);
        return testClan;
    }

    public TerritoryWarTemplate FindTerritoryWarTemplate()
    {
        // Logs an error and returns null when WarTemplateId matches no template; the map queries
        // above then return 0.
        var template = GameManager.instance.gameConfig.GetTerritoryWarTemplate(WarTemplateId);
        if (template == null)
        {
            Logger.ErrorCh("config", ErrorCode.TERRITORY_WAR_TEMPLATE_NOT_FOUND, "Could not find territory war template: " + WarTemplateId);
        }
        return template;
    }

    public void WeaponsWereUpdated()
    {
        if (nodesById != null)
        {
            foreach (var n in nodesById.Keys)
            {
                var node = nodesById[n];
                if (node != null)
                {
                    // Re-raises each node's change event so that listeners refresh after a weapons
                    // update.
                    node.BroadcastChanged(false);
                }
            }
        }
    }

    public int CalculateTerritoryPointsTakenInMap()
    {
        var total = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var n in nodeTemplates)
            {
                var node = GetNode(n.id, false);
                if (node != null && node.HasOwner())
                {
                    total += node.Template.territoryPoints;
                }
            }
        }
        return total;
    }
    
    public int CalculateTerritoryPointsNotTakenInMap()
    {
        var total = 0;
        var template = FindTerritoryWarTemplate();
        if (template != null)
        {
            var nodeTemplates = TerritoryConfigUtils.FindAllNodesForMapId(template.territoryMapId);
            foreach (var n in nodeTemplates)
            {
                var node = GetNode(n.id, false);
                if (node != null && !node.HasOwner())
                {
                    total += node.Template.territoryPoints;
                }
            }
        }
        return total;
    }

    public float GetPointMultiplier()
    {
        return pointsMultiplier;
    }

    public ClanFlagSettingTO GetFlagSettingsForClanId(string clanId)
    {
        // Returns null when no flag settings were supplied or the clan has no entry.
        if(flagSettings != null && flagSettings.ContainsKey(clanId))
        {
            return flagSettings[clanId];
        }

        return null;
    }

    public Boolean AreAllTerritoriesTaken()
    {
        if (nodesById != null)
        {

            // Returns false at the first node without an owner; otherwise counts the nodes held.
            var opredNodes = 0;
            Dictionary<string, TerritoryNode> dTerrNodes = nodesById; // dynamic world state

            foreach (var tn in dTerrNodes.Values)
            {
                opredNodes++;
                if (tn.GetOwnerClan() == null)
                {
                    return false;
                }
            }

            var twt = FindTerritoryWarTemplate();
            if (twt != null)
            {
                var territoryIdRequired = twt.territoryMapId;
                var allTerritoryCount = 0;

                // Total territory count for current territory
                foreach (var tn in GameManager.instance.gameConfig.territoryNodes)
                {
                    if (tn != null && tn.territoryMapId == territoryIdRequired)
                    {
                        allTerritoryCount++;
                    }
                }

                // Nodes that were never created count as untaken: on a 12-node map, 12 owned nodes
                // give true, but 10 owned nodes plus 2 never created give false. A missing war
                // template also gives false.
                if (opredNodes >= allTerritoryCount)
                {
                    return true;
                }
            }
        }

        return false;
    }

}
