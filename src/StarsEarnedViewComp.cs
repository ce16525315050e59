/*
 * Turns star objects on for the number earned and off for the rest, and each matching empty-star
 * object shows the opposite. A star that turns on can fly from a world position to the local
 * position it had at Start while pulsing in scale. Started tweens are kept and killed when this
 * component is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class StarsEarnedViewComp : MonoBehaviour {
    public List<GameObject> starsGOs;
    public List<GameObject> emptyStarsGOs;

    private List<Vector3> starEndPoints;
    private int lastStarsEarned;

    private List<Tweener> tweens;
    private List<Sequence> seqs;
	// Use this for initialization
	void Start () {

	    // Null stars are skipped, so indexes here match starsGOs only while no entry is null.
	    starEndPoints = new List<Vector3>();
	    if(starsGOs != null)
        {
	        foreach(GameObject star in starsGOs)
            {
	            if(star != null)
                {
	                starEndPoints.Add(star.transform.localPosition);
	            }
	        }
	    }

	}

    public void SetStars(int starsEarned, Vector3? lastBuildingDestroyPos = null)
    {
        for (int n = 0; n < starsGOs.Count; n++)
        {
            bool hasStar = (n < starsEarned);
            if (hasStar)
            {
                // Only a star going from inactive to active animates, so repeating the same count
                // does not replay the flight.
                if (starsGOs[n].activeSelf == false)
                {
                    starsGOs[n].SetActive(true);
                    if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AnimatedBattleStars) && lastBuildingDestroyPos != null && starEndPoints != null && n < starEndPoints.Count)
                    {
                        DoStarSpawn(starsGOs[n], lastBuildingDestroyPos.Value, starEndPoints[n]);
                    }
                }
            }
            else
            {
                starsGOs[n].SetActive(false);
            }
            if(emptyStarsGOs != null)
            {
                if(emptyStarsGOs.Count > n)
                {
                    emptyStarsGOs[n].SetActive(!hasStar);
                }
            }
        }
    }

    void OnDestroy()
    {
        if(tweens != null)
         { 
            foreach(Tweener t in tweens)
            {
                if (t != null)
                    t.Kill();
            }
        }

        if (seqs != null)
        {
          foreach (Sequence s in seqs)
            {
                if (s != null)
                s.Kill();
            }
        }
    }

    /// <summary>
    /// Places the star at the UI point for the world start, then moves it to end over 0.8 seconds.
    /// At the same time a sequence scales it to 1.8 times and back, over 0.4 seconds each. The
    /// scale is read before tweening, so the star returns to its first size.
    /// </summary>
    private void DoStarSpawn(GameObject star, Vector3 start, Vector3 end)
    {
        WorldToUITracker.PositionUsingWorld(start, RootUI.FindUICamera().GetComponent<Camera>(), WorldView.current, star.transform);

        if (this.tweens == null)
        {
            this.tweens = new List<Tweener>();
        }

        if (this.seqs == null)
        {
            this.seqs = new List<Sequence>();
        }

        var t = HOTween.To(star.transform, 0.8f, "localPosition", end);
        this.tweens.Add(t);
        
        var sequence = new Sequence();
        sequence.Append(HOTween.To(star.transform, 0.4f, new TweenParms().Prop("localScale", star.transform.localScale * 1.8f ).Ease(EaseType.EaseOutBack)));
        sequence.Append(HOTween.To(star.transform, 0.4f, new TweenParms().Prop("localScale", star.transform.localScale ).Ease(EaseType.EaseOutBack)));
        sequence.Play();
        this.seqs.Add(sequence);
    }
}
