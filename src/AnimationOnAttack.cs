/*
 * Stops the assigned Animation at start and, if a tile entity is found then, replays it on each
 * attack that entity makes: a playing animation is rewound, a stopped one is started.
 */
using UnityEngine;

public class AnimationOnAttack : BaseWorldComponent {

    public Animation Animation;

    public AnimationOnAttack()
    {
    }
	
	// Use this for initialization
	void Start () {
        if( Animation )
        {
            Animation.Stop();
            if(this.TileEntity != null)
            {
                TileEntity.OnDoAttackToEntity += EntityOnOnDoAttackToEntity;
            }
        }
	}

    private void EntityOnOnDoAttackToEntity(TileEntity entity, TileEntity target, AttackType attackType)
    {
        if (!Animation)
        {
            return;
        }
        if (Animation.isPlaying)
        {
            Animation.Rewind();
        }
        else
        {
            Animation.Play();
        }
    }
}
