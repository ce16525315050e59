/*
 * Tracks the collectable ids a user owns and compares them against other collections and groups.
 * Ownership is a list of ids, so every lookup is a linear scan. Add skips ids already present. The
 * lists can be loaded from and written to a profile transfer object.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
 
public class UserCollectables
{
    private List<string> ownedCollectableIds;

    public UserCollectables()
    {
        ownedCollectableIds = new List<string>();
    }

    public bool OwnsCollectable(Collectable collectable)
    {
        return ownedCollectableIds.Contains(collectable.id);
    }

    public void AddCollectable(Collectable collectable)
    {
        if (!ownedCollectableIds.Contains(collectable.id))
        {
            ownedCollectableIds.Add(collectable.id);
        }
    }

    public void RemoveCollectable(Collectable collectable)
    {
        ownedCollectableIds.Remove(collectable.id);
    }

    /// <summary>
    /// Returns the ids the other user owns that this one lacks, in the other user's order; for
    /// example, mine [a] and theirs [a, b] gives [b].
    /// </summary>
    public List<string> FilterNotOwnedCollectableIdsUsing(UserCollectables otherCollectables)
    {
        List<string> notOwnedIds = new List<string>();
        foreach (string otherCollectableId in otherCollectables.ownedCollectableIds)
        {
            if (!ownedCollectableIds.Contains(otherCollectableId))
            {
                notOwnedIds.Add(otherCollectableId);
            }
        }

        return notOwnedIds;
    }

    public List<string> FilterNotOwnedCollectableIdsUsing(List<Collectable> otherCollectables)
    {
        List<string> notOwnedIds = new List<string>();
        foreach (Collectable otherCollectableId in otherCollectables)
        {
            if (!ownedCollectableIds.Contains(otherCollectableId.id))
            {
                notOwnedIds.Add(otherCollectableId.id);
            }
        }

        return notOwnedIds;
    }

    public void PopulateFromTransferObject(ProfileTO to)
    {
        // A null list leaves current ownership untouched. Otherwise the transfer object's list
        // becomes the owned list itself, so later changes affect both.
        if (to.collectableItemIDs != null)
        {
            ownedCollectableIds = to.collectableItemIDs;
        }
    }

    public void PopulateToTransferObject(ProfileTO to)
    {
        // The ids are appended, so any ids already in the transfer object stay.
        to.collectableItemIDs.AddRange(ownedCollectableIds);
    }

    public void RemoveAllCollectablesFromGroup(CollectableGroup collectionGroup)
    {
        foreach (Collectable collectable in collectionGroup.collectables)
        {
            RemoveCollectable(collectable);
        }
    }

    public int GetNumberOfCollectablesBelongingToGroup(CollectableGroup collectionGroup)
    {
        int numberOfOwnedCollectables = 0;
        foreach (Collectable collectable in collectionGroup.collectables)
        {
            if (ownedCollectableIds.Contains(collectable.id))
            {
                // Each group entry is counted separately, so a collectable listed twice in a group
                // counts twice.
                numberOfOwnedCollectables++;
            }
        }

        return numberOfOwnedCollectables;
    }
}
