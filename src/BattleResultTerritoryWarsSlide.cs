/*
 * Fills the territory wars panel of the battle result from the outcome's territory node. It sets
 * the castle sprite and point icons from the node's territory points, then the node name, the war
 * points still needed and each clan's progress. SetBattleOutcome passes a null node when there is
 * no outcome. The helpers then fall back to one territory point and leave the name, remaining
 * points and clan slots unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BattleResultTerritoryWarsSlide : MonoBehaviour 
{
	public List<GameObject>						CastleSprites;
	public List<ToggleSprite>					TerritoryPointIcons;
	public List<TerritoryContestedClanSymbol>	AllianceProgress;
	
	public UILabel								WarPointsRemainingLabel;
	public UILabel								NodeNameLabel;

	private TerritoryNode node;

	public void SetBattleOutcome(BattleOutcome battleOutcome)
	{
		TerritoryNode node = null;
		if(battleOutcome != null)
		{
			node = battleOutcome.TerritoryNode;
		}

		this.UpdateForNode(node);
	}

	private void UpdateForNode(TerritoryNode node)
	{               
        this.SetCastleSpriteForNode(node);
        this.SetPointsForNode(node);
        this.SetNameForNode(node);        
        this.SetWarPointsRemainingForNode(node);
		this.SetAllianceProgressForNode(node);
	}
	
	private void SetCastleSpriteForNode(TerritoryNode node)
	{		
		int territoryPoints = this.GetTerritoryPointsForNodeOrDefault(node);
		// Only the sprite at index points minus one is active: 3 points shows index 2, and a count
		// beyond the list shows none.
		for(int i = 0; i < this.CastleSprites.Count; i++)
		{
			UIUtils.SetActiveIfExists(this.CastleSprites[i], i == (territoryPoints - 1));
		}
		
	}
	
	private void SetPointsForNode(TerritoryNode node)
	{
		// Icons 0 to points-1 are on, so 3 points lights the first three.
		int points = this.GetTerritoryPointsForNodeOrDefault(node) - 1;
		for(int i = 0; i < this.TerritoryPointIcons.Count; i++)
		{
			if(this.TerritoryPointIcons[i])
			{
				this.TerritoryPointIcons[i].IsOn = (points >= i);
			}
		}
	}

    private void SetNameForNode(TerritoryNode node)
	{
		if(this.NodeNameLabel != null && node != null)
		{
			this.NodeNameLabel.text = Lang.GetString(node.Template.name);
		}
	}
    
    private void SetWarPointsRemainingForNode(TerritoryNode node)
    {
        int warPointsRemaining = 1;
        
        if(node != null)
        {
            // Shown clamped at zero once the leading clan already has enough points.
            warPointsRemaining = node.GetPointsRequired() - node.GetHighestClanPoints();
			if(this.WarPointsRemainingLabel)
			{
				this.WarPointsRemainingLabel.text = Lang.GetString("TWRemaining", 
			                                           new Dictionary<string,string>{{"amount", Math.Max(0,warPointsRemaining).ToString()}});
			}

        }
    }
    
    private void SetAllianceProgressForNode(TerritoryNode node)
    {
		if(node != null)
		{
			// Clan i of the node's state fills slot i, so AllianceProgress needs at least as many
			// entries as there are clan ids.
			for(int i = 0; i < node.State.ClanIds.Count; i++)
			{
				string clanId = node.State.ClanIds[i];
				TerritoryNodeClan nodeClan = node.FindClan(clanId);
				if(nodeClan != null && this.AllianceProgress[i] != null)
				{
					this.AllianceProgress[i].SetClan(nodeClan, node);
				}
			}			
        }
    }

	private int GetTerritoryPointsForNodeOrDefault(TerritoryNode node, int defaultPoints = 1)
	{
		int territoryPoints = defaultPoints;
		if(node != null)
		{
			territoryPoints = node.Template.territoryPoints;
		}
		
		return territoryPoints;
	}
}
