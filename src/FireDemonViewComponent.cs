/*
 * Each frame shows at most one of three fire objects, chosen by the troop's power percentage, and
 * none while the troop is frozen. The view's freeze and thaw events flip fireEnabled. Update
 * passes that flag to SetFireActive, which maps power to a level and turns on only the object for
 * that level.
 */
using UnityEngine;

public class FireDemonViewComponent : BaseWorldComponent
{
	public GameObject FireHigh;
	public GameObject FireMedium;
	public GameObject FireLow;
		
	private TroopViewComponent troopViewComponent;
	/// <summary>
	/// Stays null when the troop parameters are not TroopPowerScalingParameters; GetPowerPercentage
	/// then reports 1, so the high fire shows.
	/// </summary>
	private TroopPowerScalingParameters powerScalingParams;
	private bool fireEnabled = true;
	
	void Start()
	{
		AddDelegateForTogglingFireOnFreeze();
		
		if(this.TileEntity != null)
		{
			powerScalingParams = this.TileEntity.TroopParameters as TroopPowerScalingParameters;
		}
	}
	
	private void AddDelegateForTogglingFireOnFreeze()
	{
		if(this.TileEntityViewComponent != null)
		{
			this.TileEntityViewComponent.OnFreeze += () => { fireEnabled = false; };
			this.TileEntityViewComponent.OnThaw += () => { fireEnabled = true; };
		}
	}
	
	void Update()
	{
		SetFireActive(fireEnabled);
	}
	
	private void SetFireActive(bool active)
	{
		float powerPercentage = GetPowerPercentage();
		// The level is 3 at power 0.75 or more, 2 at 0.5 or more, and 1 below that; it stays 0
		// when inactive. For example, 0.6 gives level 2 and only FireMedium is active.
		int onFlag = 0;
		
		if (active)
		{
			if (powerPercentage >= 0.75f)
			{
				onFlag = 3;
			} 
			else if (powerPercentage >= 0.5f)
			{
				onFlag = 2;
			} 
			else
			{
				onFlag = 1;
			}
		}
		
		// Every case sets all three objects, so switching levels never leaves two fires on;
		// unassigned objects are skipped.
		switch (onFlag)
		{
		case 3:
			if (FireHigh != null)
			{
				FireHigh.SetActive(true);
			}
			
			if (FireMedium != null)
			{
				FireMedium.SetActive(false);
			}
			
			if (FireLow != null)
			{
				FireLow.SetActive(false);
			}
			break;
		case 2:
			if (FireHigh != null)
			{
				FireHigh.SetActive(false);
			}
			
			if (FireMedium != null)
			{
				FireMedium.SetActive(true);
			}
			
			if (FireLow != null)
			{
				FireLow.SetActive(false);
			}
			break;
		case 1:
			if (FireHigh != null)
			{
				FireHigh.SetActive(false);
			}
			
			if (FireMedium != null)
			{
				FireMedium.SetActive(false);
			}
			
			if (FireLow != null)
			{
				FireLow.SetActive(true);
			}
			break;
		case 0:
			if (FireHigh != null)
			{
				FireHigh.SetActive(false);
			}
			
			if (FireMedium != null)
			{
				FireMedium.SetActive(false);
			}
			
			if (FireLow != null)
			{
				FireLow.SetActive(false);
			}
			break;
		}		
	}
	
	private float GetPowerPercentage()
	{
		float powerPercentage = 1;
		
		if(powerScalingParams != null)
		{
			powerPercentage = powerScalingParams.PowerPercent;
		}
		
		return powerPercentage;
	}
}
