using System.Collections.Generic;
using System.IO;

//! Set of troop templates that are suitable as troops for a battle.
public class TroopSet {
    /*! Path to save outcome files into */
    private const string SAVE_FILE_PATH = "/Resources/GA/";

    //! Scenario this troop is (supposed to be) from.
    public string scenarioId;

    //! Id for this troop set, the seed written in hex.
    public string id;

    /*! List of troops chosen to attack.
     *  Strings hold ids of troop templates in the order they were chosen.
     */
    public List<string> Troops;

    //! The below are lists of troop deploy positions corresponding to Troops.
    public List<int> deployX, deployY;

    //! Seed used to generate list
    public int seed;

    //! Amount of space used for player troop slots
    public int spaceUsed;

    //! Score from the simulated outcome
    public float score;

    //! Approximate destruction of the battle
    public float destruction;

    //! The full outcome of the battle after simulating it
    public SerializableOutcome outcome;

    public TroopSet() {
        this.score = 0f;
        this.Troops = new List<string>();
        this.deployX = new List<int>();
        this.deployY = new List<int>();
    }

    public List<TroopTemplate> GetTroopTemplates() {
        List<TroopTemplate> tTemplates = new List<TroopTemplate>();
        foreach( string troopId in Troops ) {
            TroopTemplate tTemplate = GameManager.instance.gameConfig.FindEntityTemplateForId(troopId) as TroopTemplate;
            // Unknown ids are logged and skipped, so the returned list can be shorter than Troops
            // and no longer lines up with deployX and deployY.
            if (tTemplate == null) {
                Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Can't find troop template with id " + troopId);
            } else {
                tTemplates.Add( tTemplate );
            }
        }

        return tTemplates;
    }

    /*! Create a BattleOutcome for this troop as if it had been fought for real
     *  and add it to the player's defendedBattles.
     */
    public void ImportReplayIntoGame() {
        if (this.outcome == null) {
            UnityEngine.Debug.LogError("Not run yet");
            return;
        }

        // Creates the list on first use so the Add below never hits a null list.
        if (GameManager.instance.profile.defendedBattles == null) {
            GameManager.instance.profile.defendedBattles = new List<BattleOutcome>();
        }
            
        BattleOutcome outcome = this.outcome.CreateBattleOutcome();

        GameManager.instance.profile.defendedBattles.Add(outcome);
    }

    //! Creates and returns a new TroopSet that's suitable for attacking with.
    /*! Chooses random troops from \a availableTroops that fit the remaining
     *  troop and spell space, stopping after ten picks in a row don't fit.
     */
    public static TroopSet CreateWithLimits( int troopSpace, int spellSpace, List<TroopTemplate> availableTroops, int seed = 0 ) {
        TroopSet result = new TroopSet();
        int tLimit = troopSpace, sLimit = spellSpace;
        // Zero is treated as "no seed given"; the time fallback only yields 0 to 999, so at most a
        // thousand distinct sets come from it, and a 0 millisecond reading stays 0.
        if (seed == 0) {
            System.DateTime dt = System.DateTime.Now;
            seed = dt.Millisecond;
        }
        // Assigning the global Unity seed makes every later UnityEngine.Random call in the game
        // follow this sequence, so the same seed and the same availableTroops list always give the
        // same troop picks.
        result.seed = UnityEngine.Random.seed = seed;
        result.id = result.seed.ToString("x");
        int fails = 0;

        // Stops only after ten picks in a row fail to fit, so leftover space can remain even when
        // a smaller troop would fit. An empty availableTroops list makes Range return 0 and the
        // indexing throws.
        while (fails < 10) {
            int index = UnityEngine.Random.Range(0, availableTroops.Count);
            TroopTemplate troop = availableTroops[index];
            // A troop must fit both remaining limits; the subtraction below keeps tLimit and
            // sLimit at zero or above.
            if (troop.spaceUsed <= tLimit && troop.spellSpacedUsed <= sLimit) {
                result.Troops.Add(troop.id);
                tLimit -= troop.spaceUsed;
                sLimit -= troop.spellSpacedUsed;
                result.spaceUsed += troop.spaceUsed;
                fails = 0;
            } else {
                fails++;
            }
        }

        return result;
    }

    //! Generate an (attacker side) deploy position for all troops in current list.
    /*! Uses the seed in this TroopSet to begin so it's always reproducible.
     *  Repeats if an invalid position is chosen.
     */
    public void GenerateTroopPositions(GameWorld world) {
        // Reseeding with the same seed as CreateWithLimits restarts the sequence, so positions
        // depend on the seed, the troop count and the tilemap, and are the same on every call.
        UnityEngine.Random.seed = this.seed;
        TileMap tilemap = world.tilemap;

        // Replaces any earlier positions rather than appending, so calling this twice never leaves
        // stale entries.
        this.deployX = new List<int>(Troops.Count);
        this.deployY = new List<int>(Troops.Count);
        TilePosition tPosition;

        for (int i = 0; i < Troops.Count; i++) {
            tPosition.x = UnityEngine.Random.Range(0, tilemap.size.x);
            tPosition.y = UnityEngine.Random.Range(0, tilemap.size.y);
            if (tilemap.CanDeployAtTilePosition(tPosition, false)) {
                this.deployX.Add(tPosition.x);
                this.deployY.Add(tPosition.y);
            } else {
                // Retries the same slot on a blocked tile, keeping deployX and deployY
                // index-aligned with Troops; if no tile is deployable this loop never ends.
                i--;
            }
        }
    }

    public override string ToString() {
        return "TroopSet(id: " + id + " score: " + score + ")";
    }

    //! Returns a basic report of this TroopSet
    public string Report() {
        string result = "id: " + id + " score: " + score;
        SortedDictionary<string,int> troopsUsed = CollateTroopsUsed();
        return result + " troops: " + JsonWrapper.Serialize(troopsUsed, null, true);
    }

    //! Returns a sorted dictionary of all troops used, and the count for each.
    private SortedDictionary<string,int> CollateTroopsUsed() {
        SortedDictionary<string,int> result = new SortedDictionary<string, int>();

        foreach ( string troopId in Troops ) {
            string templateId = troopId;
            int current = 0;
            // TryGetValue leaves current at 0 for an unseen id, so the first sighting adds a count
            // of 1; later ones remove and re-add with the count plus one, e.g. ids a, b, a give
            // a:2, b:1.
            result.TryGetValue(templateId, out current);
            if (current > 0) {
                result.Remove(templateId);
            }
            result.Add(templateId, current + 1);
        }
        return result;
    }

    //! Serializes this object to a local file.
    public void SaveToFile() {
        string jsondata = JsonWrapper.Serialize(this, null, true);
        SaveToLocalFile(jsondata);
    }

    private void SaveToLocalFile( string jsondata ) {
    }

    //! Gets the file path to the given scenario/troop set combo.
    private static string GetFilePath( string scenarioId, string id ) {
        string filename = UnityEngine.Application.dataPath + SAVE_FILE_PATH + scenarioId + "/TroopSets/" + id + ".txt";
        return filename;
    }

    public static TroopSet LoadFromFile(string scenarioId, string id) {
        string jsondata = string.Empty;
        TroopSet troopSet = JsonWrapper.Deserialize<TroopSet>(jsondata, true);
        return troopSet;
    }
}
