/*
 * Shop deep links: static factories build a location for a category, a resource, a building, a
 * token, a viral or the black market. Goto(ShopPanel) opens the matching category and, when an
 * item is named, scrolls to that item. ItemShopLocation falls back to the category list when its
 * target cannot be reached.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

//Helps to link from different locations in the game to a place in the shop.
public abstract class ShopLocation
{
	public abstract bool Goto(ShopPanel shopPanel);
	
	public static ShopLocation CreateForCategorySelect()
	{
		// A null category makes Goto open the category list.
		return new CategoryShopLocation(null);
	}
	
	public static ShopLocation CreateForCategory( string category )
	{
		return new CategoryShopLocation(category);
	}
	
	public static ShopLocation CreateForResource(ResourceTypes resourceType)
	{
		return new ResourceShopLocation(resourceType);
	}
	
	public static ShopLocation CreateForBuilding(string id)
	{
		return new ItemShopLocation(id, ItemShopLocation.ItemIdType.Building);
	}
	
	public static ShopLocation CreateForViral(string id = null)
	{
		return new ItemShopLocation(id, ItemShopLocation.ItemIdType.Viral);
	}
	
	public static ShopLocation CreateForToken(string id)
	{
		return new ItemShopLocation(id, ItemShopLocation.ItemIdType.Token);
	}
	
	public static ShopLocation CreateForBlackMarket()
	{
		return new ItemShopLocation(null, ItemShopLocation.ItemIdType.BlackMarket);
	}
}

public class CategoryShopLocation : ShopLocation
{
	private readonly string category;
	
	public CategoryShopLocation(string category = null)
	{
		this.category = category;
	}
	
	/// <summary>
	/// A null or empty category opens the category list, and a null panel does nothing. found is
	/// never set to true here, so the result is false in every case.
	/// </summary>
	public override bool Goto(ShopPanel shopPanel)
	{
		bool found = false;
		
		if(shopPanel!=null)
		{
			if(!string.IsNullOrEmpty(category))
			{
				shopPanel.GotoCategory(category);
			}
			else
			{
				shopPanel.GotoCategories();
			}
		}
		return found;
	}
}

public class ResourceShopLocation : ShopLocation
{
	private readonly ResourceTypes resourceType;
	
	public ResourceShopLocation(ResourceTypes resourceType)
	{
		this.resourceType = resourceType;
	}
	
	public override bool Goto(ShopPanel shopPanel)
	{
		bool found = false;

		// Resources are looked for only in the "catPrem" category, and found is true only when
		// that category returns an items panel.
		ShopPanelItems shopItemsPanel = shopPanel.GotoCategory("catPrem");
		if(shopItemsPanel!=null)
		{
			shopItemsPanel.ScrollToResource(resourceType);
			found = true;
		}
		
		return found;
	}
}

public class ItemShopLocation : ShopLocation
{
	public enum ItemIdType
	{
		Building, Token, Viral, BlackMarket
	}
	
	private readonly string id;
	private ItemIdType type;
	
	public ItemShopLocation(string id, ItemIdType type)
	{
		this.id = id;
		this.type = type;
	}
	
	public override bool Goto(ShopPanel shopPanel)
	{
		bool found = false;
		
		if(shopPanel!=null)
		{
			switch(type)
			{
				case ItemIdType.Building:
					if(!string.IsNullOrEmpty(id))
					{
						// The building is looked up with getBuildingTemplate(id, true), and its
						// own shopCategory decides which category opens.
						BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(id, true);
						if(template!=null)
						{
							ShopPanelItems shopItemsPanel = shopPanel.GotoCategory(template.shopCategory);
							shopItemsPanel.ScrollToBuilding(template);
							found = true;
						}
					}
					else
					{
						Logger.Warn("Couldn't follow shop link '"+type+":"+id+"' as the id was null or empty.");
					}
					break;
				case ItemIdType.Token:
					if(!string.IsNullOrEmpty(id))
					{
						RewardTokenTemplate token = GameManager.instance.gameConfig.FindRewardTokenById(id);
						// A token is located only if it is found and has a non-empty shopCategory.
						if(token!=null && !string.IsNullOrEmpty(token.shopCategory))
						{
							ShopPanelItems shopItemsPanel = shopPanel.GotoCategory(token.shopCategory);
							shopItemsPanel.ScrollToToken(token);
							found = true;
						}
					}
					break;
				case ItemIdType.Viral:
					ViralsGameService virals = GameServiceManager.GetService<ViralsGameService>();
					// Without the service or any available virals, this is treated as not found.
					// With no id, it opens the viral category.
					if(virals!=null && virals.HasAvailableVirals())
					{
						if(!string.IsNullOrEmpty(id))
						{
							List<ViralTemplate> availableVirals = GameManager.instance.profile.FindAvailableVirals();
							if(availableVirals!=null)
							{
								// Matches by exact id among the profile's available virals; an id
								// that is not currently available leaves found false.
								ViralTemplate virus = availableVirals.Find( (ViralTemplate v) => { return v.id==id; } );
								if(virus!=null)
								{
									ShopPanelItems shopItemsPanel = shopPanel.GotoCategory("catViral");
									shopItemsPanel.ScrollToViral(virus);
									found = true;
								}
							}
						}
						else
						{
							shopPanel.GotoCategory("catViral");
							found = true;
						}
					}
					break;
				// Opens the black market category.
				case ItemIdType.BlackMarket:
					shopPanel.GotoCategory("catBlack");
					found = true;
					break;
				default:
					Logger.Warn("Couldn't follow shop link '"+type+":"+id+"' as its type was not supported.");
					break;
			}
			
			// Any failed lookup in this switch falls back to showing the category list.
			if(!found)
			{
				shopPanel.GotoCategories();
			}
		}
		else
		{
			Logger.Warn("Couldn't follow shop link as shop was null.");
		}
		
		return found;
	}
}
