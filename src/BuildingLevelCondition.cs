/*
 * Passes a trigger only when every comma-separated building-level requirement in the template
 * holds for the profile. Each requirement names a building type and a level joined by '>', '<' or
 * ':'. It is compared against the highest effective level among that type's entities in the
 * profile's world tilemap, scanning only entities whose owner type is Owner_Defence. The first
 * failing requirement stops the check.
 */
using System;
using System.Linq;
using com.torvinex.panda.proto;

using UnityEngine;

public class BuildingLevelCondition : Condition
{
    public BuildingLevelCondition()
    {
    }
    
    public override bool IsConditionMet(TriggerTemplate template, UserProfile profile)
    {
        if (String.IsNullOrEmpty(template.buildingLevel))
        {
            return true;
        }
        else
        {
            string[] requiredBuildingLevels = StringUtils.SplitByComma(template.buildingLevel);
            // Starts true so a list whose entries all pass returns true; a single failure is
            // enough to reject.
            bool matches = true;
            
            foreach (string requiredBuildingLevel in requiredBuildingLevels)
            {
                if (!ProfileMatchesBuildingLevel(profile, requiredBuildingLevel))
                {
                    matches = false;
                    break;
                }
            }
            return matches;            
        }
    }

    /**
     * As Panda can load a game with conditions eat runtime, we can't rely on the 
     * GameConfig to be there, so we have to scan the world data instead.
     **/
    private bool ProfileMatchesBuildingLevel(UserProfile profile, string buildinglevelstring)
    {
        bool checkGreater = false;
        bool checkLower   = false;
        
        string[]        levelstring;
        
        // greater/lower check
        // e.g. TownHall>5    TownHall:6 (yes)           TownHall:5 (no)
        // e.g. TownHall<5    TownHall:4 (yes)           TownHall:6 (no)  TownHall:5 (no)
        // exact
        // e.g. TownHall:5

        if (buildinglevelstring.Contains(">"))
        {
            // '>' is looked for before '<', so a string containing both splits on '>'. Only the
            // first two pieces are read.
            levelstring = buildinglevelstring.Split('>');
            checkGreater = true;
        }
        else if (buildinglevelstring.Contains("<"))
        {
            levelstring = buildinglevelstring.Split('<');
            checkLower = true;
        }
        else
        {
            levelstring = buildinglevelstring.Split(':');
        }

        // A requirement with no separator, such as 'TownHall', yields one piece and fails.
        if (levelstring == null || levelstring.Length < 2)
        {
            return false;
        }
        
        string buildingName = levelstring[0]; 
        // A non-numeric level makes float.Parse throw instead of failing the requirement.
        float  buildingLevel     = float.Parse(levelstring[1]);
        
        // Starting at 0 means a missing building counts as level 0, so 'Mine<1' and 'Mine:0' pass
        // when no Mine exists.
        float highestBuildingLevelInProfile = 0;
        float buildingLevelInProfile;

        foreach (TileEntity entity in profile.world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence))
        {
            if (entity.template.type == buildingName)
            {
                buildingLevelInProfile = entity.GetEffectiveLevel();
                highestBuildingLevelInProfile = Mathf.Max(buildingLevelInProfile, highestBuildingLevelInProfile);
            }
        }
        
        if(checkGreater)
        {
            return highestBuildingLevelInProfile > buildingLevel;
        }
        else if(checkLower)
        {
            return highestBuildingLevelInProfile < buildingLevel;
        }
        else
        {
            return buildingLevel == highestBuildingLevelInProfile;
        }
        
    }

}
