/*
 * Shows a dojo's production: the item being made, with its time left, in its own first slot, and
 * the queue grouped by product id with counts in a grid of slots. Update rebuilds this every frame
 * from the production component. Grid slots are created on demand and kept; unused ones are given
 * a null id and a zero count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class TroopQueueBar : MonoBehaviour
{
	public UILabel _QueueCapacity;
	public GameObject troopQueuePrefab;
	public GameObject firstTroopQueuePrefab;
	public GameObject _FirstQueueItemHolder;

	public UIGrid _QueueGrid;

	private TroopProductionComponent component;

	public TroopTrainSymbol _itemInProduction;

	private List<TroopTrainSymbol> queueItems = new List<TroopTrainSymbol>();


	public void Awake()
	{
		_itemInProduction = MakeQueueButton(_FirstQueueItemHolder, true);
	}
	/// <summary>
	/// Ensures grid slots 0 to 3 exist, so four slots are in place before the first Update.
	/// </summary>
	public void SetProductionComponent(TroopProductionComponent pComponent)
	{
		this.component = pComponent;

		// Trigger clone of objects
		GetOrCreateSlotAtIndex(3);
	}

	public void Update()
	{
		if (this.component == null) 
			return;

		// Update top queue item
		if (this.component.currentProduction != null)
		{
			TroopProductionItem production = (TroopProductionItem) this.component.currentProduction;
			int seconds = this.component.GetSecondsRemaining();
			int maxSeconds = production.ProductionTimeSeconds;


			_itemInProduction.UpdateTroopQueue(
				this.component,
				production.GetId(),
				0);

			_itemInProduction.SetTimeRemaining(
				seconds,
				maxSeconds);
		}
		else
			_itemInProduction.Clear();

		// Queue entries are counted per id: a queue of a, a, b gives a:2 and b:1, shown in two
		// slots.
		List<com.torvinex.panda.proto.ProductionItemTO> queue = this.component.prodQueue;
		
		Dictionary<string, int> queueCount = new Dictionary<string, int>();
		int qLen = queue.Count;
		
		// Build dict
		for (int i = 0; i < qLen; i++)
		{
			string id = queue[i].id;
			if (!queueCount.ContainsKey(id))
				queueCount[id] = 0;
			
			queueCount[id] ++;
		}
		
		// Keys and Values enumerate the same dictionary in matching order, so index i pairs an id
		// with its count.
		List<string> uniqueProductKeys = queueCount.Keys.ToList();
		List<int> uniqueProductCounts = queueCount.Values.ToList();

		// Walks every existing slot even when fewer ids remain, so leftover slots get a null id
		// and a zero count.
		qLen = Mathf.Max(uniqueProductKeys.Count, queueItems.Count);
		
		for (int i = 0; i < qLen; i++)
		{
			string productId = i < uniqueProductKeys.Count ? uniqueProductKeys[i] : null;
			int count = i < uniqueProductCounts.Count ? uniqueProductCounts[i] : 0;

			var production = GetOrCreateSlotAtIndex(i);
			production.UpdateTroopQueue(component, productId, count);
		}


		_QueueCapacity.text = Lang.GetString("TroopPanelCapacity",
			new Dictionary<string,string>(){
				{"currentAmount", component.TotalQueuedUnitSize().ToString()},
				{"maxAmount",  component.MaxQueueCapacity().ToString()}
			});
	}

	TroopTrainSymbol GetOrCreateSlotAtIndex(int index)
	{
		bool repo = false;
		// Creates as many slots as needed to reach index, and repositions the grid once
		// afterwards.
		while (index >= queueItems.Count)
		{
			var item = MakeQueueButton(_QueueGrid.gameObject);
			
			queueItems.Add(item);

			repo = true;
		}

		if (repo) _QueueGrid.Reposition();

		return queueItems[index];
	}

	TroopTrainSymbol MakeQueueButton(GameObject parent, bool first = false)
	{
		GameObject childObject = null;
		if (first)
		{
			childObject = NGUITools.AddChild(parent, firstTroopQueuePrefab);
		}
		else
		{
			childObject = NGUITools.AddChild(parent, troopQueuePrefab);
		}

		TroopTrainSymbol item = childObject.GetComponent<TroopTrainSymbol>();
		item.isInQueue = true;
		item.Clear();
		
		item.onClose = OnClose;
		return item;
	}

	private void OnClose()
	{
		// Sends Close to components on this GameObject; DontRequireReceiver means no error is
		// raised if none handles it.
		SendMessage("Close", SendMessageOptions.DontRequireReceiver);
	}
}
