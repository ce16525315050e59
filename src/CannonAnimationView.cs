/*
 * Animates a turret sprite. While the turret component has a target, the sprite faces that target
 * each frame; otherwise it nudges to a random nearby angle every few seconds, and each attack
 * event plays the shooting animation. Angles map to one of thirteen sprite frames plus a
 * horizontal mirror, with an optional rotating child. Without an entity, as in a portrait, it
 * turns 15 degrees and fires every half second.
 */
using UnityEngine;

public class CannonAnimationView : BaseWorldComponent
{
    TileEntity entity;

    public GameObject Roter;

    public tk2dSpriteAnimator CannonAnimation;
    public Animation ShootingAnimation;
    
    ProjectileTurretTileEntityComponent targetting;
    float idleTimer;

    /// <summary>
    /// -1 cannot match any angle from 0 up, so the first SetAngle call always applies.
    /// </summary>
    private float degree = -1;

    private float scale = 1f;

    // Use this for initialization
    void Start ()
    {
        TileEntityViewComponent.BaseAnimation.Pause();
        entity = TileEntity;

        if(ShootingAnimation)
            ShootingAnimation.Stop();

        if(entity != null)
        {
            scale = entity.template.GetScaleFactor();
            SetupVisually(TileEntity.template);
            targetting = entity.FindComponentType<ProjectileTurretTileEntityComponent>();
            entity.OnDoAttackToEntity += EntityOnOnDoAttackToEntity;            
        }

        RandomIdleTimer();
        CannonAnimation.Pause();
        SetAngle(Random.Range(0, 360));
        
        
    }
    
    void SetupVisually(EntityTemplate template) {
        this.CannonAnimation.Library = SpritesLibrary.animationsCollection;

        // get the clips
        string[] clipNames = template.GetOverlaySprites();

        TileViewUtils.SetAnimationClipName(CannonAnimation, clipNames[0], true, null);            
    }

    public void PrepareForPortrait(EntityTemplate template)
    {

        SetupVisually(template);
        CannonAnimation.Pause();
        SetAngle(45);
    }
    
    private void EntityOnOnDoAttackToEntity(TileEntity entity, TileEntity target, AttackType attackType)
    {
        Shoot();
    }

    void Update()
    {
        if (targetting != null && targetting.CurrentTarget != null)
        {
            if(entity != null)
            {
                if(entity.HasStatus(BuffStatusFlags.freeze))
                {
                    return;                        
                }
            }

            var renderPosition = entity.GetRenderPosition();
            var myPosition = new Vector2(renderPosition.x, renderPosition.z);
            renderPosition = targetting.CurrentTarget.GetRenderPosition();
            var targetPosition = new Vector2(renderPosition.x, renderPosition.z);
            var pos = (targetPosition - myPosition);
            var right = new Vector2(1, 0);
            // Vector2.Angle is unsigned (0 to 180). The cross product's z equals -pos.y, so
            // targets with negative y get 360 minus the angle, which gives a full counterclockwise
            // angle from +x. Then 45 is added; e.g. pos (0,-1) gives 90, then 270, then 315.
            var angle = Vector2.Angle(pos, right);
            if (Vector3.Cross(pos, right).z > 0)
                angle = 360 - angle;
            angle += 45;
            SetAngle(angle);
        }
        else
        {            
            idleTimer -= Time.deltaTime;

            if (idleTimer <= 0)
            {
                RandomIdleTimer();
                if (entity == null || !entity.HasStatus(BuffStatusFlags.freeze))
                {
                    NudgeRandomDirection();
                }
            }
        }
    }
    
    private void RandomIdleTimer()
    {
        if(entity == null)
        {
            idleTimer = 0.5f;
        }
        else
        {
            // A placed cannon waits 2 to 6 seconds between idle nudges.
            idleTimer = Random.Range(2f, 6f);
        }
    }

    private void NudgeRandomDirection()
    {
        var angle = degree;

        if (entity == null)
        {
            angle += 15;
        }
        else
        {
            // The integer Random.Range excludes its maximum, so the nudge is -31 to 30 degrees,
            // and the result is then wrapped into 0 to 360.
            angle += Random.Range(-31, 31);
        }
        
        Vector3 sca = CannonAnimation.Sprite.scale;    
        if (angle < 0)
        {
            angle = 360 + angle;
        }
        else if (angle >= 360)
        {
            angle -= 360;
        }

        CannonAnimation.Sprite.scale = sca;
        SetAngle(angle);
        if (entity == null)
            Shoot();
    }

    private void Shoot()
    {
        if (ShootingAnimation)
        {
            if (ShootingAnimation.isPlaying)
            {
                ShootingAnimation.Rewind();
            }
            else
            {
                ShootingAnimation.Play();
            }
        }
    }

    public void SetAngle(float newangle)
    {
        newangle = newangle % 360;
        if (degree == newangle)
            return;

        // The angle within a half turn picks frame 0 to 12 in 15 degree steps. The lower half is
        // mirrored on x, and the upper half counts back from 12; e.g. 200 gives 20/15 rounded to
        // 1, so frame 11 unmirrored, while 90 gives frame 6 mirrored.
        int frame = (int)Mathf.Round((newangle % 180) / 15f);
        if (newangle >= 180){
			CannonAnimation.Sprite.scale = new Vector3(scale, scale, scale);
			frame = 12 - (frame);
		}else{
			CannonAnimation.Sprite.scale = new Vector3(-scale, scale, scale);
		}
            CannonAnimation.SetFrame(frame);
        if (Roter)
        {
            var euler = Roter.transform.localEulerAngles;
            euler.z = newangle;
            Roter.transform.localEulerAngles = euler;
			// The sprite is reset to this object's rotation, so only Roter turns with the angle.
			CannonAnimation.transform.rotation = transform.rotation;
        }
        degree = newangle;                                                
    }
}
