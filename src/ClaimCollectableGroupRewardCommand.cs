
using com.torvinex.panda.proto;
using com.torvinex.network;


/// <summary>
/// Creates a command to claim a completed collection group.
/// 
/// Constructor takes the building that was produced by claiming the collection.
/// 
/// Note: The building should already EXIST, it is created on claim and then populated with the info from the server.
/// </summary>
public class ClaimCollectableGroupRewardCommand : AuditChangeCommand
{
	private UserProfile profile;
	private CollectableGroup group;
	private TileEntity building;
	
	public ClaimCollectableGroupRewardCommand(UserProfile profile, CollectableGroup group, TileEntity placedBuilding)
	{
		this.profile = profile;
		this.group = group;
		this.building = placedBuilding;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// Collectables are removed before the audit is built; the building passed in must already
		// exist, since it is serialised here.
		profile.Collectables.RemoveAllCollectablesFromGroup(group);
		
        Analytics.TrackEvent( "Collection.Redeemed", new System.Collections.Generic.Dictionary<string, object> { 
            { "item_id",              	group.id }
        });

		ClaimCollectionRewardAuditChange audit = new ClaimCollectionRewardAuditChange();
		audit.collectionId = group.id;
		
		// Make a Building Audit
        	BuildingTO addedBuilding = new BuildingTO();
        	// The returned transfer object is the one used; the one created on the line above is
        	// only its starting value.
        	addedBuilding = building.PopulateToTransferObject(addedBuilding);
		
		audit.buildingAdded = addedBuilding;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.ClaimCollectionReward;
		baseAuditChange.claimCollectionReward = audit;
	}
}
