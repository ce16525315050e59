/// <summary>
/// Base panel that lazily looks up and caches the current world, the TileEntityViewComponent on the
/// same object and that component's TileEntity; a value is kept once found, while a null lookup is
/// retried on the next access. The battle manager is read afresh on each call.
/// </summary>
public class BaseWorldComponent : GameUiPanel {

    private TileEntityViewComponent tileEntityViewComponent;
    protected GameWorld _world;

    public BaseWorldComponent()
    {
    }
    
    public GameWorld getWorld() {
        if(this._world == null && WorldView.current != null)
        {
            this._world = WorldView.current.world;
        }
        return this._world;	
	}
	
	public TileEntityViewComponent TileEntityViewComponent
	{
		get
		{
			if(this.tileEntityViewComponent == null)
			{
				this.tileEntityViewComponent = this.GetComponent<TileEntityViewComponent>();	
			}
			return this.tileEntityViewComponent;	
		}	
	}	
	
	private TileEntity tileEntity;
	public virtual TileEntity TileEntity
	{
		get
		{
			if(this.tileEntity == null)
			{
				if(this.TileEntityViewComponent != null)
				{
					this.tileEntity = this.TileEntityViewComponent.TileEntity;
				}
			}
			return this.tileEntity;	
		}
	}
	
	public BattleManager GetBattleManager() {
		if(WorldView.current) {
			return WorldView.current.battleManager;
		} else {
			return null;
		}
	}
}
