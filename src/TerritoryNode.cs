/*
 * Holds the live state of one territory-war node: each clan's points, the owning clan, and events
 * for changes, attacks and captures. Updates arrive through SetState, AddClanPoints, SetOwnerClan
 * or PopulateFromTo; all of these except PopulateFromTo end in BroadcastChanged. BroadcastChanged
 * raises OnChanged on this node, on its neighbour nodes looked up through State and on the state's
 * start nodes. Neighbours are built lazily once, from this template's own neighbour list plus
 * every node on the same map that lists this node. The constructor adds an entry for each rival
 * clan, so lookups by rival id find an entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class TerritoryNode
{
    /// <summary>
    /// Passed to OnNodeAttacked. PointsChanged is the difference new minus old in SetState, and the
    /// requested gain before clamping in AddClanPoints.
    /// </summary>
    public class TerritoryNodeAttackInfo
    {
        public readonly string ClanId;
        public readonly int PointsChanged;

        public TerritoryNodeAttackInfo(string clanId, int pointsChanged)
        {
            this.ClanId = clanId;
            this.PointsChanged = pointsChanged;
        }
    }

    public delegate void TerritoryNodeCaptureEvent(TerritoryNode node);

    public delegate void TerritoryNodeAttackEvent(TerritoryNode node, TerritoryNodeAttackInfo attackInfo);

    public event Action<TerritoryNode> OnChanged;
    public com.torvinex.panda.proto.TerritoryNodeTemplate Template { get; private set; }
    public TerritoryState State { get; private set; }
    public string OwnerClanId{get; private set; }
    public List<TerritoryNodeClan> Clans { get; private set; }
    /// <summary>
    /// These two are plain delegate fields rather than events, so assigning with = replaces any
    /// handler already set, and outside code can invoke them.
    /// </summary>
    public TerritoryNodeAttackEvent OnNodeAttacked;
    public TerritoryNodeCaptureEvent OnNodeCaptured;
    /// <summary>
    /// PopulateFromTo sets this to true when the loaded node already has an owner.
    /// </summary>
    public bool DisplayedOwnedAnimation;

    /// <summary>
    /// Built on first access and then reused, so later changes to the config's node list are not
    /// reflected.
    /// </summary>
    public List<com.torvinex.panda.proto.TerritoryNodeTemplate> NeighbourTemplates {
        get
        {
            if (_neighbourTemplates == null) {
                PopulateNeighbourTemplatesCache();
            }

            return _neighbourTemplates;
        }
    }

    List<TerritoryNodeTemplate> _neighbourTemplates;

    /// <summary>
    /// Missing neighbour ids are logged and skipped. Contains prevents duplicates when a node
    /// appears both in this template's list and as a parent.
    /// </summary>
    private void PopulateNeighbourTemplatesCache() {
        _neighbourTemplates = new List<TerritoryNodeTemplate>();

        // physical neighbours
        var ns = Template.neighbours;
        for (int i = ns.Count - 1; i >= 0; i--)
        {
            var n = TerritoryConfigUtils.FindNodeById(ns[i]);
            if (n != null)
            {
                if (!_neighbourTemplates.Contains(n))
                {
                    _neighbourTemplates.Add(n);
                }
            }
            else
            {
                Logger.ErrorCh("config", ErrorCode.TERRITORY_WAR_ERROR, "Could not find neighbour for template " + this.Template.id + ": " + ns[i]);
            }
        }

        // logical parent neighbours
        var allTemplates = GameManager.instance.gameConfig.territoryNodes;
        var myId = Template.id;
        var myMap = Template.territoryMapId;
        for (int i = allTemplates.Count - 1; i >= 0; i--)
        {
            var potentialParent = allTemplates[i];
            if (potentialParent.territoryMapId == myMap)
            {
                var lns = potentialParent.neighbours;
                if (lns.Contains(myId))
                {
                    if (!_neighbourTemplates.Contains(potentialParent))
                    {
                        _neighbourTemplates.Add(potentialParent);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each rival clan starts with a 0-point entry.
    /// </summary>
    public TerritoryNode(com.torvinex.panda.proto.TerritoryNodeTemplate template, TerritoryState state)
    {
        this.State = state;
        this.Template = template;
        this.Clans = new List<TerritoryNodeClan>();
        if (state != null && state.Rivals != null)
        {
            foreach (ClanWarRivalTO rival in state.Rivals)
            {
                this.FindClanOrCreate(rival.clanId);
            }
        }
    }

	/// <summary>
	/// Returns the clan's own list rather than a copy, so changes made by callers affect the node.
	/// It returns null when the clan has no entry.
	/// </summary>
	public List<string> GetClidesFromClan(string clanId){
		TerritoryNodeClan nodeClan = FindClan (clanId);
            
		if (nodeClan != null)
			return nodeClan.Clides;

		return null;
	}

    /// <summary>
    /// Starts from 0, so the result is never negative, and a node with no clans gives 0.
    /// </summary>
    public int GetHighestClanPoints()
    {
        var high = 0;
        for (var i = Clans.Count - 1; i >= 0; --i)
        {
            var c = Clans[i];
            high = Mathf.Max(high, c.Points);
        }
        return high;
    }

    /// <summary>
    /// Returns null when the node has no owner.
    /// </summary>
    public Clan GetOwnerClan()
    {
        if (!string.IsNullOrEmpty(OwnerClanId))
        {
            return ClanHandler.GetInstance().FindOrCreateClan(OwnerClanId, OwnerClanId);
        }

        return null;
    }
    
    public bool HasOwner()
    {
        return !string.IsNullOrEmpty(OwnerClanId);
    }

    /// <summary>
    /// Scans from the end and replaces the winner only on strictly more points. On a tie the later
    /// entry wins: for [A:5, B:5], B is checked first, and A does not replace it. It returns null
    /// when there are no clans.
    /// </summary>
    public TerritoryNodeClan FindWinningClan()
    {
        TerritoryNodeClan winner = null;
        {
            int i = Clans.Count - 1;
            while (i >= 0)
            {
                TerritoryNodeClan c = Clans[i];
                if (winner == null || c.Points > winner.Points)
                {
                    winner = c;
                }
                i--;
            }
        }
        return winner;
    }
    
    /// <summary>
    /// Ignores any current owner; true when the top clan has reached the required points, such as
    /// 10 points against 10 required.
    /// </summary>
    public bool HasPotentialOwner()
    {
        int highestPoints = GetHighestClanPoints();
        return (highestPoints >= this.GetPointsRequired());
    }
    
    /// <summary>
    /// Same threshold test as HasPotentialOwner, but only for nodes without an owner.
    /// </summary>
    public bool ShouldBeNudgedForOwnership()
    {
        return string.IsNullOrEmpty(OwnerClanId) && !(GetHighestClanPoints() < GetPointsRequired());
    }

    /// <summary>
    /// Broadcasts the change but does not raise OnNodeCaptured.
    /// </summary>
    public void SetOwnerClan(string clanId)
    {
        this.OwnerClanId = clanId;
        this.BroadcastChanged();
    }
    
    /// <summary>
    /// For example, if the old points are 3 and the new points are 7, the attack info gets 4. When
    /// owned is true, the owner is replaced even if a different clan held it, with a warning
    /// logged, and the capture event fires. Otherwise the attack event fires. A broadcast follows
    /// in both cases.
    /// </summary>
    public void SetState(string clanId,int points,bool owned)
    {    
        int pointsChanged = 0;
        TerritoryNodeClan clan = this.FindClanOrCreate(clanId);

        if(clan != null){
            pointsChanged = points - clan.Points;
            clan.Points = points;   
        } else {
            Logger.ErrorCh("world", ErrorCode.TW_NODE_POINTS_UPDATE, "Couldn't find clan id " + clanId + " when updating points for territory node " + this);
        }

        if (owned)
        {
            if (!string.IsNullOrEmpty(OwnerClanId) && OwnerClanId != clanId)
            {
                Logger.WarnCh("Contests", "Conflicted owner state change before: " + OwnerClanId + " change: " + clanId);
            }

            OwnerClanId = clanId;

            if (OnNodeCaptured != null)
            {
                OnNodeCaptured(this);
            }
        }
        else
        {
            if (OnNodeAttacked != null)
            {
                OnNodeAttacked(this, new TerritoryNodeAttackInfo(clanId, pointsChanged));
            }
        }



        this.BroadcastChanged();
    }
    
    /// <summary>
    /// Raises no events and does not broadcast. A null clides argument keeps the existing list;
    /// otherwise its contents are copied into that list.
    /// </summary>
    public void SetClanValues(string clanId, int points, List<string> clides = null){
        TerritoryNodeClan clan = this.FindClanOrCreate(clanId);
        
        clan.Points = points;
        if(clides != null){
            clan.Clides.Clear();
            clan.Clides.AddRange(clides);
        }
    }
    
    public TerritoryNodeClan FindClan(string clanId)
    {
        return this.Clans.Find((TerritoryNodeClan c) => c.ClanId == clanId);
    }
    
    public TerritoryNodeClan FindClanOrCreate(string clanId)
    {
        TerritoryNodeClan clan = this.FindClan(clanId);
        if (clan == null)
        {
            clan = new TerritoryNodeClan();
            clan.ClanId = clanId;
            this.Clans.Add(clan);
        }
        return clan;
    }
    
    /// <summary>
    /// Neighbours and start nodes are called with andNeighbours false, so they do not broadcast
    /// back to this node and no recursion occurs.
    /// </summary>
    public void BroadcastChanged(bool andNeighbours = true)
    {
        if (OnChanged != null)
        {
            OnChanged(this);
        }
        if (andNeighbours)
        {
            foreach(TerritoryNodeTemplate neighbourTemplate in NeighbourTemplates){
                var neighbour = State.GetNode(neighbourTemplate);
                if (neighbour != null) {
                    neighbour.BroadcastChanged(false);
                }
            }
            // there are fake territory nodes that represent the start point and end point
            // so make sure to broadcast to those as well
            List<TerritoryNode> startNodes = State.GetStartNodes();
            foreach (var n in startNodes)
            {
                n.BroadcastChanged(false);
            }
        }
    }
    
    /// <summary>
    /// True only for an unowned node that has at least one neighbour owned by the given clan.
    /// </summary>
    public bool CanClanAttack(string clanId)
    {
        bool canClanAttack = false;
        if (this.CanBeAttackedByAnyClan()) {
            canClanAttack = NeighbourTemplates.Exists(n => State.GetNode(n).OwnerClanId == clanId);
        }
        return canClanAttack;
       
    }
    
    public bool CanBeAttackedByAnyClan()
    {
        // node can be attacked by any clan until it has an owner
        return string.IsNullOrEmpty(OwnerClanId);
    }
    
    /// <summary>
    /// Ignored once the node has an owner. Points are clamped at 0: 2 points with a gain of -5
    /// become 0, while the attack info still reports -5.
    /// </summary>
    public void AddClanPoints(string clanId, int pointsGained)
    {
        if (string.IsNullOrEmpty(OwnerClanId)) {
            // clamp to 0
            TerritoryNodeClan targetClan = this.FindClanOrCreate(clanId);
            targetClan.Points = (int)Mathf.Max(targetClan.Points + pointsGained, 0);

            if (OnNodeAttacked != null)
            {
                TerritoryNodeAttackInfo attackInfo = new TerritoryNodeAttackInfo(clanId, pointsGained);
                OnNodeAttacked(this, attackInfo);
            }

            this.BroadcastChanged();
        }
    }

    /// <summary>
    /// Replaces the owner and all clan entries from the transfer data without broadcasting.
    /// Afterwards, each rival missing from that data is added with 0 points.
    /// </summary>
    public void PopulateFromTo(TerritoryNodeTO to, List<ClanWarRivalTO> rivals) {
        this.OwnerClanId = to.ownedClanId;
        Clans.Clear();
        foreach (var n in to.clans)
        {
            var clan = new TerritoryNodeClan();
            clan.PopulateFromTo(n);
            Clans.Add(clan);
        }
        if (!string.IsNullOrEmpty(to.ownedClanId))
        {
            DisplayedOwnedAnimation = true;
        }

        if(rivals != null){
            foreach (ClanWarRivalTO rival in rivals) {
                this.FindClanOrCreate(rival.clanId);
            }
        }
    }

    /// <summary>
    /// Returns 0 both for a clan with no entry and for a clan with zero points.
    /// </summary>
    public int GetPointsForClan(Clan clan) {
        if (clan != null && Clans != null) {
            foreach (var c in Clans)
            {
                if (c.ClanId == clan.clanId)
                {
                    return c.Points;
                }
            }
        }
        return 0;
    }

    public int GetPointsForClanId(string clanId) {
        if (Clans != null) {
            foreach (var c in Clans)
            {
                if (c.ClanId == clanId)
                {
                    return c.Points;
                }
            }
        }
        return 0;
    }
    
    /// <summary>
    /// Delegates to TerritoryWarHelper with this node's template and state.
    /// </summary>
    public int GetPointsRequired()
    {
        return TerritoryWarHelper.GetPointsRequired(Template, State);
    }
}
