/*
 * Holds fixed firework settings: a required token name, one spawn attempt every 0.1 seconds and a
 * spawn chance of 0.1. It also instantiates one of three firework effect prefabs, chosen at random
 * and loaded through ResourcesCache.
 */
using UnityEngine;
using System.Collections.Generic;

public class FireworksUtil
{
    static List<string> fireworkEffects = new List<string>() { "entities/overlays/firework1", "entities/overlays/firework2", "entities/overlays/firework3" };

    public FireworksUtil()
    {

    }

    public static string GetTokenRequired() {
        return "tk_firework";
    }

    public static float GetSecondsPerSpawn() {
        return 0.1f;
    }

    public static float GetChanceOfSpawn() {
        return 0.1f;
    }

    public static GameObject GetFireworkObject()
    {
        // The result is used as an index into the three effects, so valid picks are 0 to 2.
        int pickEffect = NonBattleRandomGenerator.GetInstance().Range( 0, fireworkEffects.Count );
        string effect = fireworkEffects[pickEffect];
        GameObject go = (GameObject)UnityEngine.Object.Instantiate( ResourcesCache.Load( effect ) );
        return go;

    }
}
