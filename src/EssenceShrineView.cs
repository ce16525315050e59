/*
 * Drives a shrine's bamboo and splash animations and its particles from the resource fill level.
 * SetResourceFrame stops all of them when the shrine is full or the world is not in friendly mode;
 * otherwise it arms a countdown. Update counts that countdown down and, when it runs out, enables
 * the particles and starts whichever animations are not already playing.
 */
using UnityEngine;
using System.Collections.Generic;

public class EssenceShrineView : ResourceAnimationView
{
	public tk2dSprite BambooSprite;
	public Animation BambooAnimation;
	public Animation SplashAnimation;

	public List<GameObject> Particles;

	private float randPlayDelay;
	private float playDelay;

	public override void Start()
	{
		if (this.TileEntity != null)
		{
			string[] overlays = this.TileEntity.template.GetOverlaySprites();
			if (BambooSprite && overlays.Length > 1)
      		{		
        		BambooSprite.SetSprite(SpritesLibrary.spritesCollection, overlays[1]);
      		}
			
			// Picked once per instance (0 to 2 seconds) and reused every time playback is armed.
			randPlayDelay = Random.Range(0f, 2f);	

			if (BambooAnimation != null)
			{
				BambooAnimation.Stop();
			}
			
			if (SplashAnimation != null)
			{
				SplashAnimation.Stop();
			}			
		}

		base.Start();
	}

	protected override void SetResourceFrame(int frame, float percent)
	{
		base.SetResourceFrame(frame, percent);

		if (Mathf.Approximately(percent, 1) || !this.TileEntity.parentTileMap.ownerWorld.IsFriendlyMode)
		{
			if (BambooAnimation != null)
			{
				BambooAnimation.Stop();
			}
			
			if (SplashAnimation != null)
			{
				SplashAnimation.Stop();
			}
			
			if (Particles != null)
			{
				Particles.ForEach(p => p.SetActive(false));
			}

			// -1 marks the stopped state: Update only counts down positive values, and the else
			// branch rearms on the next call that is not full.
			this.playDelay = -1f;
		}
		else if (this.playDelay <= 0f)
		{
			// Rearms only when no countdown is running, so repeated calls while one is pending do
			// not restart it.
			this.playDelay = randPlayDelay;
		}
	}

	public void Update()
	{
		if (this.playDelay > 0f)
		{
			this.playDelay -= Time.deltaTime;
			if (this.playDelay <= 0f)
			{
				if (Particles != null)
				{
					Particles.ForEach(p => p.SetActive(true));
				}

				if (BambooAnimation && !BambooAnimation.isPlaying)
				{
					BambooAnimation.Play();
				}
				
				if (SplashAnimation && !SplashAnimation.isPlaying)
				{
					SplashAnimation.Play();
				}		
			}	
		}
	}
}
