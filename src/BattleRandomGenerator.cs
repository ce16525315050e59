/*
 * Singleton seeded pseudo-random source whose sequence repeats exactly for a given seed. It
 * combines two 16-bit multiply-with-carry streams into an int, derives floats from that, and
 * builds ranged ints, floats and circle points from those draws.
 */
using UnityEngine;
using System;



public class BattleRandomGenerator
{
    string debugLog;

    static BattleRandomGenerator instance;
    const int accuracy = 10000;

    int seed;
    int seed2;
    int count;

    private BattleRandomGenerator()
    {        
        seed = 1;
        seed2 = 1;
        count = 0;
    }

    public static BattleRandomGenerator GetInstance()
    {
        if(instance == null)
        {
            instance = new BattleRandomGenerator();
        }

        return instance;
    }    

    public float Range(float min, float max)
    {
        // An empty or inverted range becomes one unit wide, so the int version of Range(5, 5)
        // always returns 5.
        if(max <= min) max = min + 1;
        float range = (max - min);

        float rand = GetNextFloat();
        rand = min + rand * range;

        return rand;
    }

    public int Range(int min, int max)
    {
        if(max <= min) max = min + 1;
        int rand = GetNext();
        int range = max - min;
        // Gives a value from min up to max - 1; Range(3, 7) with a draw of 10 yields 10 % 4 = 2,
        // so 5.
        rand %= range;
        rand = min + rand;
        return rand;
    }

    public Vector2 InsideCircle(float radius, float minRadius = 0.0f, float maxAngleInDegrees = 360f)
    {
        float maxAngle = maxAngleInDegrees * Mathf.Deg2Rad;
        float angle = GetNextFloat() * maxAngle;//0 to 2pi or max angle
        // Radii below minRadius are raised to it, not redrawn, so those points sit on the inner
        // ring.
        float r = Math.Max(GetNextFloat() * radius, minRadius);
        float x = (float)(r * Math.Cos(angle));
        float y = (float)(r * Math.Sin(angle));

        return new Vector2(x, y);
    }

    public void SetSeed(int newSeed)
    {
        // A zero seed would stay zero forever, since 36969 * 0 + 0 is 0.
        if(newSeed == 0)
        {
            newSeed = 1;
        }

        seed = newSeed;
        seed2 = newSeed * 5431 + 4397;
        // One warm-up step mixes the fresh seeds before the draw counter restarts.
        GetNext();

        count = 0;
    }

    int GetNext()
    {
        // Each stream multiplies its low 16 bits and adds its high bits as the carry.
        seed = 36969 * (seed & 0xFFFF) + (seed >> 16);
        seed2 = 18000 * (seed2 & 0xFFFF) + (seed2 >> 16);
        count ++;
        int rand = (seed << 16) + seed2;
        if (rand < 0)
        {
            rand *= -1;
        }

        return  rand;
    }

    float GetNextFloat()
    {
        float rand = GetNext();

        // Keeps the last four digits: a draw of 123456 gives 0.3456, so floats lie from 0 to
        // 0.9999.
        rand %= accuracy;
        rand /= accuracy;

        return rand;
    }

    void AddDebugLog(string s)
    {
        if(debugLog == null)
        {
            debugLog = string.Empty;
        }

        debugLog += s + "\n\n\n";
    }

    public void ResetDebugLog()
    {
        debugLog = string.Empty;
    }

    public void PrintDebugLog()
    {
    }
}
