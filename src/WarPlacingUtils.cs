/*
 * Turns clan scores into placings: CreateRivalScores makes one pair per dictionary entry,
 * CreatePlacingInfoFromRivalScores ranks the pairs, and PlacingInfo keeps place, score and the
 * clans at each place to answer per-clan queries.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// A helper class with utilities to create placing info for clan wars.
/// </summary>
public static class WarPlacingUtils
{
    /// <summary>
    /// Pairs a clan id with a score; the transfer-object constructor copies clan.clanId and leaves
    /// ClanId null for a null clan.
    /// </summary>
    public class RivalScorePair
    {
        public string ClanId;
        public ClanWarRivalTO ClanWarRival;
        public int Score;

        public RivalScorePair(string clanId, int score)
        {
            ClanId = clanId;
            Score = score;
        }

        public RivalScorePair(ClanWarRivalTO clan, int score)
        {
            if (clan != null)
            {
                ClanId = clan.clanId;
            }

            ClanWarRival = clan;
            Score = score;
        }
    }

    /// <summary>
    /// Sorts the passed list in place by descending score, then gives each clan the place of the
    /// first entry with its score: scores 50, 40, 40, 30 give places 1, 2, 2, 4.
    /// </summary>
    public static PlacingInfo CreatePlacingInfoFromRivalScores(List<RivalScorePair> clanScores)
    {
        clanScores.Sort((x, y) => - x.Score.CompareTo(y.Score));
        PlacingInfo extractedPlacingInfo = new PlacingInfo();
        for (int current = 0; current < clanScores.Count; current++)
        {
            RivalScorePair scoreForCurrentClan = clanScores[current];
            int position = current + 1;
            // Walks back over equal scores; at index 2 with 40 after 50 and 40, it reaches index
            // 1, sets place 2, then stops at 50.
            for (int prev = current - 1; prev >= 0; prev--)
            {
                if (clanScores[prev].Score == scoreForCurrentClan.Score)
                {
                    position = prev + 1;
                }
                else
                {
                    break;
                }
            }
            extractedPlacingInfo.Add(position, scoreForCurrentClan.ClanId, scoreForCurrentClan.Score);
        }
        return extractedPlacingInfo;
    }

    public static List<RivalScorePair> CreateRivalScores(Dictionary<string, int> clanPointsByClanId)
    {
        List<RivalScorePair> scores = new List<RivalScorePair>();
        foreach (KeyValuePair<string, int> pr in clanPointsByClanId)
        {
            scores.Add(new RivalScorePair(pr.Key, pr.Value));
        }
        return scores;
    }

    public class PlacingInfo
    {
        private readonly Dictionary<string, int> placesByClanId = new Dictionary<string, int>();
        private readonly Dictionary<int, List<string>> clanIdsByPlace = new Dictionary<int, List<string>>();
        private readonly Dictionary<string, int> scoresByClanId = new Dictionary<string, int>();

        public PlacingInfo()
        {
        }

        /// <summary>
        /// A repeated clan id is logged and Dictionary.Add then throws, so each id can be added
        /// only once.
        /// </summary>
        public void Add(int place, string clanId, int score)
        {
            if (placesByClanId.ContainsKey(clanId))
            {
                Logger.Error(ErrorCode.ERROR, "Placing info already contains clan '" + clanId + "'.");
            }
            placesByClanId.Add(clanId, place);
            scoresByClanId[clanId] = score;

            if (!clanIdsByPlace.ContainsKey(place))
            {
                clanIdsByPlace[place] = new List<string>();
            }
            clanIdsByPlace[place].Add(clanId);
        }

        /// <summary>
        /// Returns null for a null or empty id; otherwise the place, the tie flag, the score and
        /// the single-place flag go into ClanWarPosition.
        /// </summary>
        public ClanWarPosition GetPlacingForClanId(string clanId)
        {
            ClanWarPosition clanWarPosition = null;
            bool defaultValue = IsTooEarlyToTell();
            if (!string.IsNullOrEmpty(clanId))
            {
                int place = GetPlaceForClanId(clanId);
                bool position = IsPositionTied(place);
                int score = GetScoreForClanId(clanId);
                clanWarPosition = new ClanWarPosition(place, position, score, defaultValue);
            }
            return clanWarPosition;
        }

        /// <summary>
        /// TryGetValue overwrites place with 0 when the id is absent, so -1 survives only for a
        /// null or empty id.
        /// </summary>
        private int GetPlaceForClanId(string clanId)
        {
            int place = -1;
            if (!string.IsNullOrEmpty(clanId))
            {
                placesByClanId.TryGetValue(clanId, out place);
            }
            return place;
        }

        private bool IsPositionTied(int place)
        {
            bool tied = false;
            tied = clanIdsByPlace.ContainsKey(place) && clanIdsByPlace[place].Count > 1;
            return tied;
        }

        /// <summary>
        /// An absent id likewise leaves score at 0; -1 survives only for a null or empty id.
        /// </summary>
        private int GetScoreForClanId(string clanId)
        {
            int score = -1;
            if (!string.IsNullOrEmpty(clanId))
            {
                scoresByClanId.TryGetValue(clanId, out score);
            }
            return score;
        }

        /// <summary>
        /// True when every added clan shares one place, as with a single clan or all scores equal;
        /// false when nothing was added.
        /// </summary>
        private bool IsTooEarlyToTell()
        {
            return clanIdsByPlace.Count == 1;
        }
    }
}
