using UnityEngine;

/// <summary>
/// This component will destroy the parent object it is attached to after the amount
/// of time specificed in 'DestroyTime'.
/// </summary>
public class DestroyAfterTime : MonoBehaviour
{
    public float DestroyTime = 2.0f;

    void Update()
    {
        // This counts down the remaining field itself, so a value set at runtime is the time left.
        // A value of zero or less destroys it on the first Update.
        this.DestroyTime -= Time.deltaTime;
        if (this.DestroyTime <= 0.0f)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
