/*
 * Picks one item by weighted chance and returns null when the roll lands past the summed weights,
 * which can happen when the weights total less than 1.
 */
using System;
using System.Collections.Generic;

public class ProbabilityUtils {
    public static Probable GetRandom<T>(List<T> probables) where T:Probable {
        float totalProbability = 0;
        foreach (T probable in probables) {
            totalProbability += probable.Probability;
        }
        // For weights 0.2 and 0.3 the roll covers [0,1): a roll below 0.2 picks the first item,
        // below 0.5 the second, and anything higher returns null.
        float rollRange = Math.Max(totalProbability, 1);

        float roll = UnityEngine.Random.Range(0, rollRange);
        if (roll < totalProbability) {
            float sum = 0;
            foreach (T probable in probables) {
                sum += probable.Probability;
                if (roll < sum) {
                    return probable;
                }
            }
        }
        return null;
    }
}
