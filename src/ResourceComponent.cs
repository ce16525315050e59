using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Base of a building's hold of one resource: a mine (GatherResourceComponent) or a storage
/// (StorageResourceComponent). In battle (after CalculateStealableAmount) it shows and gives
/// up only the stealable part: a share of it for each hit, by the share of the building's health
/// the hit takes, and the rest when the building is destroyed.
/// </summary>
public abstract class ResourceComponent
{
	public ResourceTypes type;
	public TileEntity parentEntity;

	public int battleCap;
	public int stealableAmount;
	public bool battleMode;

	private int stealableAtStart = -1;

	public abstract int GetResourceAmount();
	public abstract int GetResourceCap();
	public abstract bool CanGather();
	public abstract int GetResourceAvailableToSpend();
	public abstract void AddResource(int amount);
	public abstract void PopulateFromTransferObject(BuildingResourceTO to, bool snapshot);
	public abstract void PopulateToTransferObject(BuildingResourceTO to);
	public abstract void CalculateStealableAmount(float resourceRatioMine, float resourceRatioStorage);

	public virtual int Gather()
	{
		return 0;
	}

	public virtual void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
	{
	}

	public virtual bool IsStorage()
	{
		return false;
	}

	public bool IsStorage(ResourceTypes resourceType)
	{
		return IsStorage() && type == resourceType;
	}

	public virtual bool IsMine()
	{
		return false;
	}

	public virtual int GetAvailableStorageSpace()
	{
		return 0;
	}

	public virtual void ClearResource()
	{
	}

	public void StartPreBattle()
	{
		stealableAtStart = -1;
	}

	public int GetResourceAmountForDisplay()
	{
		return battleMode ? stealableAmount : GetResourceAmount();
	}

	public int GetResourceCapForDisplay()
	{
		return battleMode ? battleCap : GetResourceCap();
	}

	public int GetStealableQuantity()
	{
		return stealableAmount;
	}

	public int StealForDamage(float damageRatio)
	{
		if (stealableAtStart < 0)
		{
			stealableAtStart = stealableAmount;
		}
		int stolen = Mathf.Clamp(Mathf.RoundToInt(stealableAtStart * damageRatio), 0, stealableAmount);
		stealableAmount -= stolen;
		return stolen;
	}

	public int StealRemainder()
	{
		int stolen = stealableAmount;
		stealableAmount = 0;
		return stolen;
	}
}
