/*
 * Spawns each configured cone damage effect under a holder whenever the entity reports cone
 * damage, turning each effect about y to face the attack's direction.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConeDamageViewComponent : BaseWorldComponent
{

    public List<GameObject> ConeDamageEffect;
    public GameObject ConeDamageHolder;

    public void Start()
    {
        if (TileEntity != null)
        {
            TileEntity.OnConeDamage += OnConeDamage;
        }
    }

    private void OnConeDamage(TileEntity entity, TileEntity target, AttackType attackType, ConeDamageSettings settings)
    {
        foreach (var effect in ConeDamageEffect)
        {
            if (effect != null)
            {
                var go = EffectUtils.SpawnEffect(effect, ConeDamageHolder.transform);

                // The facing x is passed as the first argument, so the angle is measured from +y
                // toward +x. For example, facing (1,0) gives 90 degrees and (0,1) gives 0, and
                // each is then offset by 45.
                float angle = DoAtan2(settings.FacingDirection.x, settings.FacingDirection.y);
                angle = (angle * Mathf.Rad2Deg);

                angle += 45;

                var rotation = go.transform.localRotation;
                var euler = rotation.eulerAngles;
                euler.y = angle;
                rotation.eulerAngles = euler;
                go.transform.localRotation = rotation;
            }
        }
    }

    private float DoAtan2(float y, float x)
    {
        // Atan alone only covers the right half plane. The branches below correct the left
        // quadrants and overwrite the x == 0 cases, where y / x is infinite or NaN.
        float angle = Mathf.Atan(y / x);

        if (x > 0)
        {
            // normal atan solution (both atan(x) and atan2(y, x) produce same solution)
        }
        else if (y >= 0 && x < 0)
        {
            // add 180 degrees (PI)
            angle += Mathf.PI;
        }
        else if (y < 0 && x < 0)
        {
            // subtract 180 degrees (PI)
            angle -= Mathf.PI;
        }
        else if (y > 0 && x == 0)
        {
            // set 90 degrees (PI/2)
            angle = Mathf.PI / 2;
        }
        else if (y < 0 && x == 0)
        {
            // set -90 degrees (-PI/2)
            angle = -Mathf.PI / 2;
        }
        else
        {
            // identically 0
            angle = 0;
        }

        return angle;
    }
}
