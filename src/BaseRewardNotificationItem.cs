using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

/*
	This is the base class for all notifications that provide a claimable reward
	that can only be done a single time. Note that because claimable in this context
	is somewhat complicated in regards that the first claim might actually do nothing
	as it only updates the local state, but the GenerateReward method which is called 
	after the claim will update the server appropriately, that the Claimed flag and 
	PlayAudit method are being introduced. 
	
	This allows for p2p communication regarding claimed state, but also handling 
	broken items that don't allow a claim due to the user's account being in illegal
	state.
*/
public abstract class BaseRewardNotificationItem : InGameNotification
{
	public bool Claimed;
	public bool Expires;
	public DateTime ExpiryTime;
	protected BaseRewardNotificationItem ()
	{
	}

	/*
		Create the in-game building if required for the claimable reward. Returns true
		if the claim seems valid and false the claim failed for some reason. If the claim
		failed and returns false it will then ask for a replacement reward before claiming.
	*/
	public virtual bool GenerateBuildingReward ()
	{
		return true;
	}

	/// <summary>
	/// An expiry of 0 or less leaves the item without expiry.
	/// </summary>
	public void SetExpiry (long expiry)
	{
		if (expiry > 0)
		{
			this.Expires = true;
			this.ExpiryTime = DateUtils.UnixTimeStampToDateTime(expiry);
		}
	}

	/*
		Provide the gift and mark the item as having been claimed
	*/
	public void StartClaim ()
	{
		// Only the first claim runs the command and leaves the profile's unclaimed list; later
		// calls do nothing.
		if (!this.Claimed)
		{
			var command = new ProcessQueuedNotificationCommand(this);
			command.execute();
			
			this.Claimed = true;

			if (this.Profile != null)
			{
				// remove ourselves from unclaimed rewards
				if(! String.IsNullOrEmpty(this.sequencedTimestamp))
				{
					this.Profile.unclaimedRewards.Remove(this.sequencedTimestamp);
				} 
				else 
				{
					// The item is still marked claimed even when it cannot be removed from the
					// unclaimed list.
					Logger.WarnCh("Notifications", "Couldn't remove unclaimed reward as its sequenced timestamp was null or empty.");
				}
			}
		}
	}
	
	// Subclasses can override to provide the relevant data for the HUD UI
	public virtual string GetRewardName()
	{
		return String.Empty;
	}
	
	public virtual string GetRewardDesc()
	{
		return String.Empty;
	}
	
	public virtual string GetRewardSubHeading()
	{
		return String.Empty;
	}

	public virtual void PopulateImage (global::UIImageWithPathSymbol image)
	{
	}

	public virtual ResourceOverflowWarning GetOverflowWarning ()
	{
		return null;
	}

	public bool IsNotExpired ()
	{
		if (!this.Expires)
		{
			return true;
		}

		return this.ExpiryTime > ServerTime.GetInstance().GetCurrentTime();
	}

	public virtual bool IsNotBroken ()
	{
		return true;
	}
}
