/*
 * A MonoBehaviour that only declares fields: battle manager, world, logger and a battle-ended
 * flag.
 */
using UnityEngine;

public class AutoBattleGameRunner : MonoBehaviour
{
    #region member variables

    BattleManager battle;
    private GameWorld world;
    private PerformanceLogger logger;
    private bool battleEnded = false;

    #endregion
}
