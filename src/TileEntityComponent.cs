/*
 * Base for behaviours attached to a TileEntity, with empty virtual hooks for setup, updates,
 * rendering, messages and transfer-object conversion that subclasses override as needed.
 */
using UnityEngine;

using com.torvinex.panda.proto;

public class TileEntityComponent 
{
	protected TileEntity parent;
	
	public TileEntityComponent()
	{
		
	}

	public virtual void Init()
	{
		
	}
	
	public virtual void PreBattleUpdate( float timeDelta )
	{
		
	}
	
	public virtual void Update( float timeDelta)
	{
		
	}
	
	public virtual void Render( float timeDelta )
	{
		
	}
	
	public virtual void Destroy()
	{
		
	}
	
	public virtual void SetParent( TileEntity tParent)
	{
		// The parent is stored before OnParentSet so overrides can read it; subclasses here read
		// parent in Init, so SetParent must be called first.
		parent = tParent;
		OnParentSet();
	}
	
	public virtual void OnParentSet()
	{
		
	}
	
	public TileEntity GetParent()
	{
		return parent;
	}
	
	public virtual void HandleMessage( TileEntityMessageType msg, object payload )
	{
		
	}

	public virtual void InitFromData( string data )
	{
		
	}
	
	public virtual void PopulateComponentsForGameObject( GameObject gameObject, TileWorldMode mode )
	{
	}
	
	public virtual void PopulateFromTransferObject( BuildingTO to )
	{
		
	}
	
	public virtual BuildingTO PopulateToTransferObject( BuildingTO to )
	{
		// By default the transfer object passes through unchanged.
		return to;
	}
	
	public virtual void StartPreBattle()
	{
		
	}
	
	public virtual void StartBattle()
	{
		
	}
	
	public virtual void SetActive( bool active )
	{
		
	}
}
