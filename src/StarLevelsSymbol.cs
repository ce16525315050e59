/*
 * Shows a star rating: the first stars entries of Stars and the first max entries of EmptyStars
 * are active and the rest are hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class StarLevelsSymbol : MonoBehaviour
{
    public List<GameObject> Stars;
    public List<GameObject> EmptyStars;

	public void Set (int stars, int max)
    {
        int numFull = Stars.Count;
        int numEmpty = EmptyStars.Count;
        
        // Running to the longer list lets the two lists differ in length.
        int limit = Mathf.Max(numFull, numEmpty);
        for (int n = 0; n < limit; ++n)
        {
            if (n < numFull)
            {
                Stars[n].SetActive(n < stars);
            }
            if (n < numEmpty)
            {
                EmptyStars[n].SetActive(n < max);
            }
        }
	}
}
