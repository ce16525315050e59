/*
 * Clicking the object tweens each of its children, after a fixed delay, to a random offset and
 * scale while fading it to transparent, then turns off the object's collider so later clicks no
 * longer reach OnMouseDown.
 */
using Holoville.HOTween;
using Assets.Scripts.Utils;
using UnityEngine;

public class CloudPusher : MonoBehaviour
{
    public float minX = 1.5f;
    public float maxX = 8.0f;
    public float minY = 0.05f;
    public float maxY = 0.7f;

    public float minDuration = 2.0f;
    public float maxDuration = 4.0f;

    public float minScale = 0.3f;
    public float maxScale = 0.6f;

    public float delay = 1;

    // Use this for initialization
    void Start()
    {
    }

    void OnMouseDown()
    {
        this.PushClouds();
        if (this.GetComponent<Collider>() != null)
        {
            this.GetComponent<Collider>().enabled = false;
        }
    }

    public void PushClouds()
    {
        NumRange rangeX = new NumRange(this.minX, this.maxX);
        NumRange rangeY = new NumRange(this.minY, this.maxY);
        NumRange rangeDuration = new NumRange(this.minDuration, this.maxDuration);
        NumRange rangeScale = new NumRange(this.minScale, this.maxScale);

        for (int i = 0; i < this.transform.childCount; i++)
        {
            Transform child = this.transform.GetChild(i);
            if (child != null)
            {
                // One duration per child keeps its movement and its fade in step.
                float duration = rangeDuration.getRandom();

                TweenParms parms = new TweenParms();
                // Offsets are added to the current world position; with the default ranges every
                // child moves right and up.
                parms.Prop("position", child.transform.position + new Vector3(rangeX.getRandom(), rangeY.getRandom(), 0.0f)).OnComplete(this.tweenDone);
                // The new scale is uniform and built from the child's x scale alone; e.g. x scale
                // 2 with factor 0.5 gives (1, 1, 1).
                parms.Prop("localScale", Vector3.one * child.transform.localScale.x * rangeScale.getRandom());
                parms.Ease(EaseType.Linear);
                parms.Delay(this.delay);
                Holoville.HOTween.HOTween.To(child.transform, duration, parms);

                // A SpriteAlpha is added when missing so every child has a fade target.
                SpriteAlpha alpha = child.gameObject.GetComponent<SpriteAlpha>();
                if (alpha == null)
                {
                    alpha = child.gameObject.AddComponent<SpriteAlpha>();
                }

                if (alpha != null)
                {
                    Holoville.HOTween.HOTween.To(alpha, duration, new TweenParms().Prop("Alpha", 0).Delay(this.delay).Ease(EaseType.Linear));
                }
            }
        }
    }

    private void HideThing()
    {
        this.gameObject.SetActive(false);
    }

    private void tweenDone()
    {

    }
}
