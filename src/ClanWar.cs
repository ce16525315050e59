/*
 * Holds the client's copy of one clan war: its id, time window, status, reward data, rival clans
 * with their war points and placed weapons, and an optional territory-war state. PopulateFromTO
 * replaces all of this from server TOs, while DeclaredWar, the war-point updates and UpdateWeapons
 * apply smaller changes. Each of these except UpdateWeapons raises OnStatusChanged when it applies
 * a change. Placings score each rival by territory points when a TerritoryState exists and by
 * warPoints otherwise, then hand the pairs to WarPlacingUtils for ranking. Static helpers join
 * rival ids or names into separator-delimited strings, leaving out the caller's own clan.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.torvinex.panda.proto;

public class ClanWar
{
    public string id;
    public DateTime StartTime;
    public DateTime EndTime;
    /// <summary>
    /// Settable only inside this class; the constructor starts it at dashboard.
    /// </summary>
    public ClanWarStatusTO Status {get; private set;}

    public bool rewarded;
    public float rewardMultiplier;

    /// <summary>
    /// Can include the viewer's own clan, which GetRivalIds and GetRivalNames filter out by id or
    /// by name.
    /// </summary>
    public List<ClanWarRivalTO> Rivals = new List<ClanWarRivalTO>();

    /// <summary>
    /// A non-null state also makes IsTerritoryWar return true.
    /// </summary>
    public TerritoryState TerritoryState {get; set;}

    public string TerritoryWarTemplateId;

    private bool isTerritoryWar;

    public event Action OnStatusChanged;
    public ClanWar()
    {
        Status = ClanWarStatusTO.CWS_DASHBOARD;
    }

    public ClanWar clone()
    {
        // Rivals are copied into new TO objects, so score edits on the clone leave the original
        // alone, but placed weapon objects are shared by reference. rewardMultiplier and
        // TerritoryState are not copied, so the clone has a multiplier of 0 and no territory
        // state.
        ClanWar war = new ClanWar();
        war.id = id;
        war.StartTime = this.StartTime;
        war.EndTime = this.EndTime;
        war.Status = this.Status;
        war.rewarded = rewarded;
        foreach (ClanWarRivalTO c in this.Rivals)
        {
            ClanWarRivalTO newRival = new ClanWarRivalTO();
            newRival.clanId = c.clanId;
            newRival.clanName = c.clanName;
            newRival.clanFlagSetting = c.clanFlagSetting;
            newRival.level = c.level;
            newRival.startTrophies = c.startTrophies;
            newRival.warPoints = c.warPoints;
            newRival.placedWeapons.AddRange(c.placedWeapons);
            newRival.chestInWar = c.chestInWar;
            war.Rivals.Add(newRival);
        }

        war.TerritoryWarTemplateId = TerritoryWarTemplateId;
        war.isTerritoryWar = isTerritoryWar;
        return war;
    }

    public void DeclaredWar(DeclareTypeTO declareType)
    {
        // this needs to not allow a second declaration
        if (Status == ClanWarStatusTO.CWS_DASHBOARD || Status == ClanWarStatusTO.CWS_COMPLETED)
        {
            // Any other status is ignored without raising events; otherwise both the global
            // contest trigger and this war's OnStatusChanged fire.
            Status = ClanWarStatusTO.CWS_DECLARED;
            if (declareType == DeclareTypeTO.TERRITORY_DECLARE)
            {
                // Only ever set to true here; PopulateFromTO overwrites it from the server.
                isTerritoryWar = true;
            }
            ContestHelper.TriggerStatusUpdated();
            
            if (OnStatusChanged != null) { OnStatusChanged(); }
        }
    }

    public bool IsClanNameInRivals(string clanname)
    {
        return Rivals.Exists((rival) => { return rival.clanName == clanname; });
    }

    public void AddWarPointsToClan(string clanId, int amount)
    {
        // Adds to the current total, unlike UpdateWarPoints, which overwrites it; an unknown
        // clanId changes nothing and raises no event.
        ClanWarRivalTO rival = Rivals.Find((r) => { return r.clanId == clanId; });
        if (rival != null)
        {
            rival.warPoints += amount;
            if (OnStatusChanged != null) { OnStatusChanged(); }
        }
    }

    public void UpdateWarPoints(string clanid, int warPoints)
    {
        ClanWarRivalTO rival = Rivals.Find((r) => { return r.clanId == clanid; });
        if (rival != null)
        {
            rival.warPoints = warPoints;
            if (OnStatusChanged != null) { OnStatusChanged(); }
        }
    }

    public bool IsClanWinner(string clanname)
    {
        // Ties count as wins: with 10, 10 and 5 points, both 10-point clans are winners. A name
        // absent from Rivals keeps int.MaxValue and so fails unless a rival holds that exact
        // score; an empty list returns false.
        int highest = int.MinValue;
        int mypoints = int.MaxValue;
        foreach (ClanWarRivalTO rival in Rivals)
        {
            if (rival.clanName == clanname)
            {
                mypoints = rival.warPoints;
            }
            highest = Math.Max(rival.warPoints, highest);
        }
        return mypoints == highest;
    }

    public void PopulateFromTO(ClanWarTO clanWarTo, TerritoryWarTO territoryTo, string clanId, bool forceTw = true)
    {
        this.id = clanWarTo.warId;
        // Rivals now refers to the TO's own list, so later point and weapon updates modify the
        // objects inside that TO.
        Rivals = clanWarTo.rivals;
        StartTime = DateUtils.UnixTimeStampToDateTime(clanWarTo.starttime);
        EndTime = DateUtils.UnixTimeStampToDateTime(clanWarTo.endtime);
        rewarded = clanWarTo.rewarded;
        rewardMultiplier = clanWarTo.rewardMultiplier;
        Status = clanWarTo.clanwarStatus;
        TerritoryWarTemplateId = clanWarTo.territoryWarTemplateId;
        isTerritoryWar = clanWarTo.isTerritoryWar;
        // With forceTw false, an existing TerritoryState is kept even when territoryTo differs; a
        // missing territoryTo clears the state only when this branch runs.
        if (TerritoryState == null || forceTw)
        {
            // We need to populate the territory state if we haven't done so yet
            if (territoryTo != null)
            {
                // Flag settings are resolved from all rivals relative to clanId before the state
                // is built from both TOs.
                Dictionary<string, ClanFlagSettingTO> rivalClanIdToFlagSettings = TerritoryWarHelper.ProcessClanFlags(clanWarTo.rivals, clanId);
                TerritoryState = new TerritoryState();
                TerritoryState.PopulateFromTo(territoryTo, clanWarTo, rivalClanIdToFlagSettings);
            }
            else
            {
                TerritoryState = null;
            }
        }

        if (OnStatusChanged != null)
        {
            OnStatusChanged();
        }
    }

    public void SetDebugTerritoryState(TerritoryState state)
    {
        // debug state doesn't clone or anything, make it separate from the main clanwar for battles vs warmap etc
        TerritoryState = state;
    }

    public static string GetRivalIds(List<ClanWarRivalTO> rivals, string myclanid, string seperator = "\n")
    {
        string retVal = string.Empty;
        // The first flag keeps the separator off the front: ids A, B and C, with own id B and
        // separator ", ", give "A, C".
        bool first = true;
        foreach (ClanWarRivalTO rival in rivals)
        {
            if (rival.clanId != myclanid)
            {
                if (first)
                {
                    first = false;
                    retVal += rival.clanId;
                }
                else
                {
                    retVal += seperator + rival.clanId;
                }
            }
        }
        return retVal;
    }


    public static string GetRivalNames(List<ClanWarRivalTO> rivals, string myclanname, string seperator = "\n")
    {
        string retVal = string.Empty;
        bool first = true;
        foreach (ClanWarRivalTO rival in rivals)
        {
            if(rival.clanName != myclanname)
            {
                if(first)
                {
                    first = false;
                    retVal += rival.clanName;
                }
                else
                {
                    retVal += seperator + rival.clanName;
                }
            }
        }
        return retVal;
    }

    public static string GetClanIdsString(List<ClanWarRivalTO> rivals, string seperator = "\n")
    {
        // A null own id excludes nothing, so every rival with a non-null id is listed.
        return GetRivalIds(rivals, null, seperator);
    }

    public TimeSpan GetRemianingTimeSpan()
    {
        // Goes negative once EndTime has passed; unlike GetMyTimeRemaining, it is not clamped.
        return EndTime - ServerTime.GetInstance().GetCurrentTime();
    }

    public bool IsTerritoryWar()
    {
        // Any one of the three signals is enough, including a template id on its own.
        return isTerritoryWar || TerritoryState != null || !string.IsNullOrEmpty(TerritoryWarTemplateId);
    }

    private List<ClanWarRivalTO> CreateSortedListOfRivalsForTerritoryWars()
    {
        List<ClanWarRivalTO> sortedList = new List<ClanWarRivalTO>(Rivals);
        // Caches each clan's territory points so they are computed once per clan rather than on
        // every comparison; TerritoryState must be non-null.
        Dictionary<string, int> numberOfTerritoriesByClanId = new Dictionary<string, int>();
        sortedList.Sort(
            (p1, p2) =>
        {
            int p1Score = 0;
            if(!numberOfTerritoriesByClanId.TryGetValue(p1.clanId, out p1Score))
            {
                p1Score = TerritoryState.CalculateTerritoryPointsForClanId(p1.clanId);
                numberOfTerritoriesByClanId.Add(p1.clanId, p1Score);
            }
            int p2Score = 0;
            if (!numberOfTerritoriesByClanId.TryGetValue(p2.clanId, out p2Score))
            {
                p2Score = TerritoryState.CalculateTerritoryPointsForClanId(p2.clanId);
                numberOfTerritoriesByClanId.Add(p2.clanId, p2Score);
            }
            // Negating the comparison sorts in descending order: scores 3 and 7 compare to -1,
            // which is negated to 1, so the 7 comes first.
            return -p1Score.CompareTo(p2Score);
        });

        // debug
        StringBuilder output = new StringBuilder();
        // Logs each rival with its territory score, in sorted order.
        foreach (ClanWarRivalTO c in sortedList)
        {
            if(output.Length > 0) {
                output.AppendLine(", ");
            } else {
                output.AppendLine();
            }
            output.Append("\t" + c.clanName + " = " + numberOfTerritoriesByClanId[c.clanId]);
        }
        UnityEngine.Debug.Log("The positions = " + output);

        return sortedList;
    }

    private List<ClanWarRivalTO> CreateSortedListOfRivalsForClanWar()
    {
        List<ClanWarRivalTO> sortedList = new List<ClanWarRivalTO>(Rivals);
        sortedList.Sort(
            (p1, p2) =>
        {
            // Descending by warPoints; List.Sort is not stable, so rivals with equal points may
            // come out in any order.
            return -p1.warPoints.CompareTo(p2.warPoints);
        });

        // debug
        StringBuilder output = new StringBuilder();
        foreach (ClanWarRivalTO c in sortedList)
        {
            if (output.Length > 0)
            {
                output.AppendLine(", ");
            }

            output.Append("\t" + c.clanName + " = " + c.warPoints);
        }
        UnityEngine.Debug.Log("The positions = " + output);
        return sortedList;
    }

    public WarPlacingUtils.PlacingInfo GetCurrentWarPlacings() 
    {
        // get the rival scores in a list of pairs of (clanId, score)
        List<WarPlacingUtils.RivalScorePair> rivalScores = new List<WarPlacingUtils.RivalScorePair>();
        foreach (ClanWarRivalTO rival in Rivals)
        {
            // Rivals are scored by territory points only when TerritoryState exists; a war flagged
            // as territory but without a state falls back to warPoints.
            int score = TerritoryState != null ? TerritoryState.CalculateTerritoryPointsForClanId(rival.clanId) : rival.warPoints;
            rivalScores.Add(new WarPlacingUtils.RivalScorePair(rival.clanId, score));
        }

        return WarPlacingUtils.CreatePlacingInfoFromRivalScores(rivalScores);
    }    

    public ClanWarPosition GetClanPosition(Clan clan)
    {
        // Null for a null clan or when no placing info comes back.
        ClanWarPosition retVal = null;

        if(clan != null)
        {
            WarPlacingUtils.PlacingInfo placingInfo = GetCurrentWarPlacings();
            if(placingInfo != null)
            {
                retVal = placingInfo.GetPlacingForClanId(clan.clanId);
            }
        }
        return retVal;
    }

    public ActiveWarWeaponTO UpdateWeapons(List<ActiveWarWeaponTO> weapons)
    {
        // Each rival's weapons are replaced by the entries in weapons that it owns and that have a
        // non-empty nodeId and weaponId; entries owned by clans not in Rivals are dropped. The
        // return value is a weapon whose weaponId that rival did not have before, the last such
        // one found across rivals, or null when none is new.
        ActiveWarWeaponTO newestWeapon = null;
        if (Rivals != null)
        {
            foreach (ClanWarRivalTO rival in Rivals)
            {
                // The snapshot is taken before clearing so that the new list can be compared
                // against it.
                List<ActiveWarWeaponTO> oldWeapons = new List<ActiveWarWeaponTO>();
                oldWeapons.AddRange(rival.placedWeapons);
                rival.placedWeapons.Clear();

                // get the new weapons for this clan and add them
                foreach (ActiveWarWeaponTO weapon in weapons)
                {
                    if (weapon.ownerClanId == rival.clanId && !string.IsNullOrEmpty(weapon.nodeId) && !string.IsNullOrEmpty(weapon.weaponId))
                    {
                        rival.placedWeapons.Add(weapon);
                    }
                }

                foreach (ActiveWarWeaponTO weapon in rival.placedWeapons)
                {
                    bool isNew = true;
                    foreach (ActiveWarWeaponTO oldWeapon in oldWeapons)
                    {
                        if (weapon.weaponId == oldWeapon.weaponId)
                            isNew = false;
                    }

                    if (isNew)
                        newestWeapon = weapon;
                }
            }
        }

        // The territory state is told about the change even when Rivals is null.
        if(TerritoryState != null)
        {
            TerritoryState.WeaponsWereUpdated();
        }

        return newestWeapon;
    }


    public void AddDebugWeapon(ActiveWarWeaponTO weapon)
    {
        // Appends without clearing or checking for newness, to each rival whose id matches, under
        // the same validity rules as UpdateWeapons.
        if (Rivals != null)
        {
            foreach (ClanWarRivalTO rival in Rivals)
            {
                if (weapon.ownerClanId == rival.clanId && !string.IsNullOrEmpty(weapon.nodeId) && !string.IsNullOrEmpty(weapon.weaponId))
                {
                    rival.placedWeapons.Add(weapon);
                }
            }
        }
        if (TerritoryState != null)
        {
            TerritoryState.WeaponsWereUpdated();
        }
    }

    public List<ActiveWarWeaponTO> GetAllWeapons()
    {
        // Flattened in rival order and then in placement order; an empty list when Rivals is null.
        List<ActiveWarWeaponTO> retVal = new List<ActiveWarWeaponTO>();

        if (Rivals != null)
        {
            foreach (ClanWarRivalTO rival in Rivals)
            {
                foreach (ActiveWarWeaponTO weapon in rival.placedWeapons)
                {
                    retVal.Add(weapon);
                }
            }
        }
        return retVal;
    }

    public string GetId()
    {
        return id;
    }

    public string GetClanNameForId(string clanId)
    {
        // The first rival with a matching id wins; null when none matches.
        foreach (var rival in Rivals)
        {
            if (rival.clanId == clanId)
            {
                return rival.clanName;
            }
        }

        return null;
    }
}
