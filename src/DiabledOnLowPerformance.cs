/*
 * Destroys its whole game object in Awake when the device reports low performance.
 */
using UnityEngine;

public class DiabledOnLowPerformance : MonoBehaviour
{
    public DiabledOnLowPerformance()
    {
    }

    public void Awake()
    {
        if (PandaDevice.IsLowPerformance)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
