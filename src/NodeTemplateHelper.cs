/*
 * Turns node templates from game config into runtime node objects and answers questions about
 * them: map position, whether a node can start, which predecessor applies to the current A/B
 * group, cost, names, troop lists and tags. Most methods only read the template, but GetPositions
 * writes parsed coordinates back into the template's positionsCache. The A/B-group methods take
 * the group from global settings and use the player's profile group instead when a profile is
 * loaded. CanStartNode and GetNodePredecessorWithCurrentABGroup both build on
 * GetAllNodePredecessors, and every A/B check ends in NodeMatchesAbGroup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class NodeTemplateHelper {
	/// <summary>
	/// Picks the runtime Node subclass from the template's nodeType string. SUPPORT, BATTLE and
	/// HONORBATTLE all share BattleNode, and any type string not listed here falls through to a
	/// plain Node rather than failing.
	/// </summary>
	public static Node CreateNode(NodeTemplate template) {
        switch (template.nodeType) {
        case NodeTemplateTypes.RESOURCES:
            return new SpendResourceNode(template);
        case NodeTemplateTypes.HONORGATE:
        return new HonorGateNode(template);
        case NodeTemplateTypes.SUPPORT:
        case NodeTemplateTypes.BATTLE:
    	case NodeTemplateTypes.HONORBATTLE:
    		return new BattleNode(template);
        case NodeTemplateTypes.ALLIANCE:
            return new AllianceGateNode(template);
    	case NodeTemplateTypes.NONE:
    		return new DecorationNode(template);
    	default:
    		return new Node(template);
        } // switch
	}

	// Ok to call repeatedly, parsing from the string will only occur once, and the parsed positions will be stored in
	// the nodeTemplate itself.
	public static List<float> GetPositions(NodeTemplate template) {
		// An empty cache triggers parsing. If the positions string yields no numbers, the cache
		// stays empty and the parse is repeated on every call.
		if (template.positionsCache.Count == 0) {
			List<float> positionsFromString = StringUtils.SplitToFloatByComma(template.positions);
			for (int x = positionsFromString.Count - 1; x >= 0; x--) {
				// Stored values are scaled down by 100, so a positions string of "250,75" becomes
				// 2.5 and 0.75.
				positionsFromString[x] = positionsFromString[x]/100.0f;
			}
			template.positionsCache.AddRange(positionsFromString);
		}

		// Returns the cached list itself, so a caller that modifies it changes the template's
		// positions for every later caller.
		return template.positionsCache;
	}

	public static float GetPositionX(NodeTemplate template) {
		List<float> positions = GetPositions(template);
		if (positions.Count > 0) {
			return positions[0];
		}
		// float.MinValue signals that the template has no positions, so callers must check for it
		// rather than treat it as a coordinate.
		return float.MinValue;
	}

    /// <summary>
    /// Treats predecessors as alternatives: the node can start once any one listed predecessor is
    /// completed, with no A/B-group filtering. A null template or an empty predecessor string means
    /// there is no gate.
    /// </summary>
    public static bool CanStartNode(NodeTemplate template, NodeProgression progression) {
        if (template == null || string.IsNullOrEmpty(template.predecessor)) {
            // no predecessor
            return true;
        }
        bool canStart = false;
        List<string> predecessors = GetAllNodePredecessors(template);
        foreach (string predNode in predecessors) {
            // The loop does not stop at the first match, so the result depends only on whether at
            // least one predecessor was completed.
            if (predNode != null && progression.HasCompletedNode(predNode)) {
                // can start!
                canStart = true;
            }
        }
        return canStart;
    }
    
    // Some nodes can have a list of predecessors for A/B testing
    // Given some node we can return the table of predecessors by looking at the template
    // in ABGroups for that template and then filtering by the node's predecessor
    public static string GetNodePredecessorWithCurrentABGroup(NodeTemplate curr) {
        string result = null;

        // The global setting is only the fallback group, used while no player profile is loaded.
        int abGroup = GameManager.instance.gameConfig.globalSettings.nodeAbGroup;

        // use the player's group if we can
        if (GameManager.instance.profile != null) {
            abGroup = GameManager.instance.profile.nodeABGroup;
        }

        List<string> predecessors = GetAllNodePredecessors(curr);
        

        foreach (string predId in predecessors) {
            // Each id is resolved to its own template because the A/B groups are read from the
            // predecessor's template, not from the current node.
            NodeTemplate predNode = GameManager.instance.gameConfig.GetNodeTemplate(predId);
            if (predNode == null) {
                Logger.WarnCh("map", "invalid node in pred list: " + predId);
                continue;
            }


            // A predecessor with an empty abGroups field matches every group, so an untagged
            // predecessor competes with the tagged ones here.
            if (NodeMatchesAbGroup(predNode, abGroup)) {
                // The first match in predecessor-string order wins and later matches are only
                // logged. With predecessors "a,b" both matching group 2, the result is "a" plus a
                // warning; with no match the result stays null.
                if (result == null) {
                    result = predNode.id;
                }
                else {
                    Logger.WarnCh("config", "Node " + curr.id + " has more than one predecessor for ab group " + abGroup + ": " + result + " and " + predNode.id);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Splits the comma-separated predecessor field and drops empty entries, so "a,,b" gives ["a",
    /// "b"]. A null node or an empty field gives an empty list, not null.
    /// </summary>
    public static List<string> GetAllNodePredecessors(NodeTemplate node) {
        List<string> result = new List<string>();
        if (node != null && !string.IsNullOrEmpty(node.predecessor)) {
            string[] predecessors = StringUtils.SplitByComma(node.predecessor);
            foreach (string pred in predecessors) {
                if (!string.IsNullOrEmpty(pred)) {
                    result.Add(pred);
                }
            }
        }
        return result;

    }

    public static bool IsNodeActiveForCurrentAbGroup(NodeTemplate nodeTemplate)
    {
        // A hidden value of 1 hides the node for every group before the A/B check is made.
        if (nodeTemplate.hidden == 1)
        {
            return false;
        }
        
        // Uses the same group choice as GetNodePredecessorWithCurrentABGroup: the profile group
        // when a profile exists, otherwise the global setting.
        int abGroup = GameManager.instance.gameConfig.globalSettings.nodeAbGroup;
        // use the player's group if we can
        if (GameManager.instance.profile != null) {
            abGroup = GameManager.instance.profile.nodeABGroup;
        }
        return NodeMatchesAbGroup(nodeTemplate, abGroup);
    }

    public static List<int> GetAbGroupsForNode(NodeTemplate template) {
    	return StringUtils.SplitToIntByComma(template.abGroups);
    }

    /// <summary>
    /// An empty group list means the node belongs to all groups; otherwise the group must be
    /// listed. For example, abGroups "1,3" matches groups 1 and 3 but not 2.
    /// </summary>
    public static bool NodeMatchesAbGroup(NodeTemplate template, int group) {
    	List<int> groupsFromNode = GetAbGroupsForNode(template);
    	return groupsFromNode.Count == 0 || groupsFromNode.Contains(group);
    }
    

    public static bool IsFakeHonorNode(NodeTemplate template) {
    	return template.nodeType == NodeTemplateTypes.HONORBATTLE;
    }

    public static bool IsDefensiveBattle(NodeTemplate template) {
    	return template.nodeType == NodeTemplateTypes.SUPPORT;
    }

    // True if this node can be auto-completed without needing user input
    public static bool MayAutoComplete(NodeTemplate template) {
    	// Only the NONE type, which CreateNode turns into a DecorationNode, and HONORGATE qualify;
    	// every other type returns false.
    	return template.nodeType == NodeTemplateTypes.NONE || template.nodeType == NodeTemplateTypes.HONORGATE;
    }

    public static Cost GetCost(NodeTemplate template) {
    	// Only a null resourceType yields a free cost. An empty or unknown string still goes
    	// through ResourceFromString, which logs a warning and falls back to Solid with the
    	// template's resourceCost.
    	if (template.resourceType == null) {
    		return new Cost(0, ResourceTypes.Solid);
    	}
    	return new Cost(template.resourceCost, ResourceTypesUtil.ResourceFromString(template.resourceType));
    }

    public static Vector2 GetPositionOfNode(NodeTemplate template) {
        List<float> positions = GetPositions(template);
        // At least two values are needed, for x and y; extra values are ignored, and fewer than
        // two give Vector2.zero.
        if (positions != null && positions.Count >= 2) {
            return new Vector2(positions[0], positions[1]);
        }
        return Vector2.zero;
    }

    public static EntityTemplate FindTemplateUnlockedByRewardToken(NodeTemplate template) {
        // An empty token id returns null without querying the game config.
        if (!string.IsNullOrEmpty(template.rewardTokenId)) {
            return GameManager.instance.gameConfig.FindTemplateUnlockedByToken(template.rewardTokenId);
        }
        return null;
    }

 	public static string GetVillageName(NodeTemplate template) {
        // Honor-battle nodes get a random name from a localized comma-separated list. Integer
        // Random.Range excludes its upper bound, so the index is always within the array, and
        // repeated calls can return different names.
        if (IsFakeHonorNode(template)) {
            string[] names = StringUtils.SplitByComma(Lang.GetString("FakePvpNames"));
            return names[UnityEngine.Random.Range(0, names.Length)];
        }
        else {
            return GetLocalName(template);
        }
        
    }

 	public static string GetLocalName(NodeTemplate template) {
		return  Lang.GetString(template.id);
    }

    public static List<TroopCountAndVariation> GetDefensiveTroopList(NodeTemplate template) {
        return GetTroopList(template.defensiveTroops, template.id);
    }

    public static List<TroopCountAndVariation> GetPlayerTroopList(NodeTemplate template) {
        return GetTroopList(template.playerTroops, template.id);
    }

    /// <summary>
    /// Parses comma-separated entries of the form troopId:count or troopId:count:variationId after
    /// stripping spaces and newlines. For example, "archer:5:v1, knight:3" yields two entries, and
    /// the second has no variation.
    /// </summary>
    private static List<TroopCountAndVariation> GetTroopList(string troopString, string id) {
		List<TroopCountAndVariation> result = new List<TroopCountAndVariation>();
        if (!string.IsNullOrEmpty(troopString)) {
            GameConfig config = GameManager.instance.gameConfig;
            string sanitizedString = troopString.Replace(" ", string.Empty); // remove spaces
            sanitizedString = sanitizedString.Replace("\n", string.Empty); // remove newlines
            string[] parts = sanitizedString.Split(',');
            foreach (string part in parts) {
                TroopCountAndVariation tcav = new TroopCountAndVariation();
                string[] countAndItem = part.Split(':');
                // An entry with fewer than two parts, or whose troop id does not resolve, is
                // skipped and logged below; the rest of the list is still parsed.
                if (countAndItem.Length >= 2) {
                    tcav.template = config.getTroopTemplate(countAndItem[0], true);
                    if (tcav.template != null) {
                        // int.Parse throws on a count that is not an integer, which ends the whole
                        // call instead of skipping just that entry.
                        tcav.count = int.Parse(countAndItem[1]);
                        if (countAndItem.Length >= 3) {
                            tcav.variation = config.GetTroopVariationById(countAndItem[2]);
                        }
                        result.Add(tcav);
                    }
                }
                // tcav.template stays null both for malformed entries and for unknown troop ids,
                // so this one check reports both cases.
                if (tcav.template == null) {
                    Logger.ErrorCh("world", ErrorCode.CMS_ERROR, "Error parsing troop list " + troopString + " for node " + id);
                }
            }
        }
        return result;
    }

    public static bool HasTag(NodeTemplate template, string tag) {
	    string tags = template.tags;
	    if (string.IsNullOrEmpty(tags)) {
	        return false;
	    }
	
	    // This is a substring test on the raw tags string, so the tag "boss" also matches tags
	    // "bossfight".
	    return tags.Contains(tag);
	}

	public static string GetFailString(NodeTemplate template) {
		// Falls back to the shared NodeLostGeneric message when the template has no
		// battle-specific fail key; GetSuccessString below works the same way with NodeWonGeneric.
		if (!string.IsNullOrEmpty(template.battleFailKey)) {
			return Lang.GetString(template.battleFailKey);
		}
		return Lang.GetString("NodeLostGeneric");
	}

	public static string GetSuccessString(NodeTemplate template) {
		if (!string.IsNullOrEmpty(template.battleSuccessKey)) {
			return Lang.GetString(template.battleSuccessKey);
		}
		return Lang.GetString("NodeWonGeneric");
	}
}

/// <summary>
/// Holds one parsed troop-list entry; variation stays null when the entry has no third field.
/// </summary>
public class TroopCountAndVariation {
    public TroopTemplate template;
    public int count;
    public EntityVariationTemplateWrapper variation;
}
