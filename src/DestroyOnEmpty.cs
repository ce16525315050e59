/*
 * Polls every 0.25 seconds on a helper's coroutine and destroys the game object once it has no
 * children; the this check ends polling if the component was already destroyed.
 */
using System.Collections;
using UnityEngine;

public class DestroyOnEmpty : MonoBehaviour
{
    public DestroyOnEmpty()
    {
    }

    public void Start()
    {
        CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Destroy());
    }

    private IEnumerator Destroy()
    {
        yield return new WaitForSeconds(0.25f);
        if (this)
        {
            if (this.transform.childCount == 0)
            {
                GameObject.Destroy(this.gameObject);
            }
            else
            {
                CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(Destroy());
            }
        }
        
    }
}
