/*
 * Runs a timed production queue for a tile entity: waiting transfer objects sit in prodQueue, one
 * ProductionItem at a time is current, and each Update in Canvas mode moves finished items out and
 * starts the next from server time. Subclasses plug in through virtual hooks: HandleItemQueued
 * runs the work for a new entry, HandleProductionCompletion may refuse a finished item and so keep
 * it current, CreateProductionItem supplies the item type and QueueSizeOfItem sizes capacity.
 * Changes go out through OnProductionChanged and the profile's ProductionQueueChanged. Skipping
 * shortens the current item, shifts queued times back and then drains every finished item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class ProductionComponent
{
    /// <summary>
    /// Waiting items in order; the item in progress is not in this list but in currentProduction.
    /// </summary>
    public List<ProductionItemTO> prodQueue;
    private int maxLength;
    public ProductionItem currentProduction;
    public TileEntity parent;
    /// <summary>
    /// Defaults to Visiting, where Update and UnqueueNext do nothing; production only runs once
    /// this is set to Canvas.
    /// </summary>
    public TileWorldMode worldMode = TileWorldMode.Visiting;
    /// <summary>
    /// MaxValue means no tick has happened yet, so the first completion in DoUpdate treats the
    /// previous update as now.
    /// </summary>
    private DateTime lastTickTime = DateTime.MaxValue;

    public ProductionComponent(int queueLength)
    {
        prodQueue = new List<ProductionItemTO>();
        maxLength = queueLength;
    }

    public virtual void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
    {
        ProductionViewComponent production = gameObject.AddComponent<ProductionViewComponent>();
    }

    public event ProductionEvent OnProductionChanged;

    /// <summary>
    /// Only a non-null current item writes end time, id and blocked flag; waiting items are
    /// appended in queue order.
    /// </summary>
    public virtual ProductionQueueTO SaveAsTransferObject()
    {
        ProductionQueueTO productionQueue = new ProductionQueueTO();
        if (currentProduction != null)
        {
            productionQueue.endTime = DateUtils.DateTimeToUnixMSTimestamp(currentProduction.GetEndTime());
            productionQueue.id = currentProduction.GetId();
            productionQueue.productionBlocked = currentProduction.WasProductionBlocked();
        }
        foreach (ProductionItemTO productionItem in prodQueue)
        {
            productionQueue.queuedItems.Add(productionItem);
        }
        return productionQueue;
    }

    public virtual void LoadFromTransferObject(ProductionQueueTO to)
    {
        if (to != null)
        {
            // A null or empty id means nothing was in progress; otherwise the current item is
            // rebuilt with its saved end time and blocked flag rather than restarted.
            if (to.id != null && to.id != string.Empty)
            {
                currentProduction = CreateProductionItem(to.id);
                currentProduction.LoadFromTransferObject(to);
            }

            if (to.queuedItems != null)
            {
                foreach (ProductionItemTO productionItem in to.queuedItems)
                {
                    // Passing false keeps loading from starting production; entries are only
                    // placed in the queue and the profile is told.
                    InsertItemIntoProdQueue(productionItem, false);
                }
            }
        }
    }

    /// <summary>
    /// CreateItemFromId stamps the entry with the server time in milliseconds as its queued time.
    /// </summary>
    public void QueueProductionFromId(string id)
    {
        ProductionItemTO item = CreateItemFromId(id);
        if (item != null)
        {
            QueueProduction(item);
        }
    }

    public void QueueProduction(ProductionItemTO item)
    {
        // Capacity is checked before the subclass hook, so an entry that does not fit never
        // reaches HandleItemQueued and its commands.
        if (CanQueue(item.id))
        {
            if (HandleItemQueued(item))
            {
                InsertItemIntoProdQueue(item);
                Notifications.Invalidate();
            }
        }
    }

    /// <summary>
    /// Places the entry next to others with the same id so they are produced as one run; with
    /// immediateUnqueue set and nothing current, production starts at once.
    /// </summary>
    private void InsertItemIntoProdQueue(ProductionItemTO item, bool immediateUnqueue = true)
    {
        if (item != null)
        {
            bool inserted = false;

            // Try to insert it next to an instance of its type in the queue, so we batch the creation 
            if (currentProduction != null && currentProduction.GetId() == item.id)
            {
                // The entry matches the item in progress, so putting it at the front continues
                // that run.
                prodQueue.Insert(0, item);
                inserted = true;
            }

            if (!inserted)
            {
                int firstIndexOfType = -1;
                // The loop keeps overwriting, so it ends on the last index with this id; inserting
                // there puts the entry just before it, inside the run, e.g. [A,B,B,C] plus B gives
                // [A,B,B,B,C].
                for (int i = 0; i < prodQueue.Count; i++)
                {
                    if (prodQueue[i].id == item.id)
                    {
                        firstIndexOfType = i;
                    }
                }
                if (firstIndexOfType != -1)
                {
                    prodQueue.Insert(firstIndexOfType, item);
                    inserted = true;
                }
            }

            if (!inserted)
            {
                // No match anywhere, so the entry waits at the end.
                prodQueue.Add(item);
            }

            if (currentProduction == null && immediateUnqueue)
            {
                currentProduction = UnqueueNext(ServerTime.GetInstance().GetCurrentTime());
                NotifyOfProductionChanges(null);
            }
            else
            {
                // Not so nice, but we need to inform the UI
                if (GameManager.instance.profile != null)
                {
                    GameManager.instance.profile.ProductionQueueChanged();
                }
            }
        }
    }

    /// <summary>
    /// Receives the item just finished, or null when only the queue or the current item changed.
    /// </summary>
    protected void NotifyOfProductionChanges(ProductionItem itemJustProducted)
    {
        if (OnProductionChanged != null)
        {
            OnProductionChanged(itemJustProducted);
        }

        // Not so nice, but we need to inform the UI
        if (GameManager.instance.profile != null)
        {
            GameManager.instance.profile.ProductionQueueChanged();
        }
    }

    public void RemoveFromQueue(string id)
    {

    }

    /// <summary>
    /// Sizes are in queue units, not entry counts; e.g. capacity 20 with 18 used rejects an entry
    /// of size 3 because 21 exceeds 20.
    /// </summary>
    public bool CanQueue(string idToQueue)
    {
        return TotalQueuedUnitSize() + QueueSizeOfItem(idToQueue) <= MaxQueueCapacity();
    }

    protected virtual int QueueSizeOfItem(string idToQueue)
    {
        return 1;
    }

    /// <summary>
    /// Counts the item in progress as well as everything waiting.
    /// </summary>
    public int TotalQueuedUnitSize()
    {
        int size = 0;
        if (currentProduction != null)
        {
            size += QueueSizeOfItem(currentProduction.GetId());
        }
        foreach (ProductionItemTO item in prodQueue)
        {
            size += QueueSizeOfItem(item.id);
        }
        return size;
    }

    public int MaxQueueCapacity()
    {
        return maxLength;
    }

    public virtual void Update(float deltaTime)
    {
        // Production only advances in the player's own village; in other modes the queue stays frozen.
        if (worldMode == TileWorldMode.Canvas)
        {
            DoUpdate(false);
        }
    }

    /// <summary>
    /// With unqueueAll false at most one finished item is handled per call; true keeps completing
    /// while items are finished, as the skip methods need. A refusal from
    /// HandleProductionCompletion ends the loop and leaves the item current for the next call to
    /// retry.
    /// </summary>
    private void DoUpdate(bool unqueueAll)
    {
        // Nothing in progress, so the front of the queue starts, timed from now.
        if (currentProduction == null)
        {
            currentProduction = UnqueueNext(ServerTime.GetInstance().GetCurrentTime());
            if (currentProduction != null)
            {
                NotifyOfProductionChanges(null);
            }
        }

        bool keepUnititing = true;
        while (keepUnititing)
        {
            if (currentProduction != null && currentProduction.IsFinished() && HandleProductionCompletion(currentProduction))
            {
                if (!unqueueAll)
                {
                    keepUnititing = false;
                }

                ProductionItem justFinished = currentProduction;

                /*
                We need to check the last gather time here, because we don't want to use the last update time if the
                production was blocked before the game closed. E.g. you left the game with a production blocked, we 
                don't want to give any production progress back when you re-open the game.
                */
                DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();
                // If the finished item was blocked, the next one starts at the previous tick,
                // clamped to at most 300 seconds ago; e.g. a tick 10 minutes old gives now minus 5
                // minutes. An unblocked item hands over at its own end time instead.
                DateTime previousUpdateTime = currentTime;
                if (lastTickTime < currentTime)
                {
                    previousUpdateTime = lastTickTime;
                    if ((currentTime - lastTickTime).TotalSeconds > 300d)
                    {
                        previousUpdateTime = currentTime.AddSeconds(-300d);  // limit progress to a maximum of 5 minutes when offline
                    }
                }

                DateTime nextItemStartTime = currentProduction.GetStartTimeForNext(previousUpdateTime);
                currentProduction = UnqueueNext(nextItemStartTime);

                // A past start time becomes the tick reference so a further completion in the same
                // loop measures from it.
                if (nextItemStartTime < currentTime)
                {
                    lastTickTime = nextItemStartTime;
                }
                else
                {
                    lastTickTime = currentTime;
                }

                NotifyOfProductionChanges(justFinished);
            }
            else
            {
                keepUnititing = false;
            }
        }

        // Force a state update in case we are stuck as active or idle after a change.
        bool busy = currentProduction != null && !currentProduction.IsFinished();
        // Brings the entity state in line with whether an unfinished item exists; a finished but
        // refused item counts as not busy.
        if (!busy && parent.State == TileEntityStateType.TileEntityState_Active)
        {
            // No current production, just idle.
            parent.SetState(TileEntityStateType.TileEntityState_Idle);
        }
        else if (busy && parent.State == TileEntityStateType.TileEntityState_Idle)
        {
            // active without a new event, e.g. after a level change or such
            parent.SetState(TileEntityStateType.TileEntityState_Active);
        }

        // Overwrites whatever the loop set, so the next call measures from now.
        lastTickTime = ServerTime.GetInstance().GetCurrentTime();
    }

    /// <summary>
    /// Takes the earliest-queued entry among the leading run that shares the first id, removes it,
    /// and starts it at lastEndTime or its queued time, whichever is later; e.g. a previous end of
    /// 12:00 and a queued time of 12:05 start it at 12:05. Returns null outside Canvas mode or on
    /// an empty queue.
    /// </summary>
    public ProductionItem UnqueueNext(DateTime lastEndTime)
    {
        if (worldMode == TileWorldMode.Canvas)
        {
            if (prodQueue.Count > 0)
            {
                ProductionItemTO nextItem = prodQueue[0];
                long earliestQueueTime = prodQueue[0].queuedTime;

                bool nextRow = true;
                // nextRow stops the scan at the first different id, so only the front run is
                // compared.
                for (int i = 0; nextRow && i < prodQueue.Count; i++)
                {
                    if (prodQueue[i].id != nextItem.id)
                    {
                        nextRow = false;
                    }
                    else
                    {
                        if (prodQueue[i].queuedTime < earliestQueueTime)
                        {
                            nextItem = prodQueue[i];
                            earliestQueueTime = prodQueue[i].queuedTime;
                        }
                    }
                }

                prodQueue.Remove(nextItem);

                ProductionItem item = CreateProductionItem(nextItem.id);

                DateTime queuedTime = DateUtils.UnixTimeStampToDateTime(nextItem.queuedTime);

                /* The queued time is given by the command when queuing, but it uses the local device-time.
                 * We have to make sure the que  time and the game state is not in the future. 
                 */
                if (queuedTime > lastEndTime)
                {
                    lastEndTime = queuedTime;
                }

                item.StartProduction(lastEndTime);

                new UnqueueNextProductionItemCommand(this, item).execute();

                return item;
            }
        }
        return null;
    }

    protected void LogQueue()
    {
        string queueAtLog = "Remaining queue at dojo " + parent + ": ";
        foreach (ProductionItemTO item in prodQueue)
        {
            queueAtLog += item + ", ";
        }
        Debug.Log(queueAtLog);
    }

    public virtual ProductionItem CreateProductionItem(string id)
    {
        return new ProductionItem(id);
    }

    /// <summary>
    /// Goes negative once the end time has passed, for example while a finished item waits for a
    /// subclass to accept it.
    /// </summary>
    public int GetSecondsRemaining()
    {
        int secondsRemaining = 0;
        if (currentProduction != null)
        {
            secondsRemaining = currentProduction.GetSecondsRemaining();
        }
        return secondsRemaining;
    }

    public virtual bool HandleProductionCompletion(ProductionItem item)
    {
        return true;
    }

    public virtual bool HandleItemQueued(ProductionItemTO item)
    {
        return true;
    }

    public string StatusText()
    {
        string summary = string.Empty;
        if (currentProduction != null)
        {
            summary += "Building: " + GetLangTextForQueuedItem(currentProduction.GetId()) + "\n";
            // A negative value means the item is finished but still current, which is shown as no
            // space.
            if (GetSecondsRemaining() >= 0)
            {
                summary += "Time Remaining: " + GetSecondsRemaining() + " seconds";
            }
            else
            {
                summary += "No Space!";
            }
        }
        summary += "\nQueue:\n";
        foreach (ProductionItemTO item in prodQueue)
        {
            summary += GetLangTextForQueuedItem(item.id) + ", ";
        }
        return summary;
    }

    public virtual string GetLangTextForQueuedItem(string item)
    {
        return GameManager.instance.gameConfig.GetEntityLangText(item);
    }

    public bool IsProducing()
    {
        return (currentProduction != null);
    }

    public ProductionItem GetCurrentProduction()
    {
        return currentProduction;
    }

    public string GetTimeRemainingString()
    {
        return DateUtils.CreateFriendlyTimeSpanString(new TimeSpan(0, 0, GetSecondsRemaining()), false);
    }

    public void SetParent(TileEntity entity)
    {
        parent = entity;
    }

    public virtual int GetLevel()
    {
        return 0;
    }

    /// <summary>
    /// Clamps the current item at zero so a finished but waiting item adds no negative time; the
    /// base version adds nothing for queued entries.
    /// </summary>
    public virtual int GetTotalQueueTimeSeconds()
    {
        return Math.Max(0, GetCurrentProductionSecondsRemaining()) + GetSecondsRemainingForQueuedItems();
    }

    public virtual int GetCurrentProductionSecondsRemaining()
    {
        int secondsRemaining = 0;
        if (currentProduction != null)
        {
            secondsRemaining = currentProduction.GetSecondsRemaining();
        }
        return secondsRemaining;
    }

    public virtual int GetSecondsRemainingForQueuedItems()
    {
        return 0;
    }

    public virtual bool CanFinishCurrentItem()
    {
        return false;
    }

    /// <summary>
    /// Zero when nothing is in progress; otherwise priced from the skippable seconds.
    /// </summary>
    public int GetCostToSkip()
    {
        if (currentProduction == null)
        {
            return 0;
        }
        else
        {
            return TimeCostAlgorithm.GetCostForTime(GetTotalSkippabeQueueTimeSeconds());
        }
    }

    protected virtual int GetTotalSkippabeQueueTimeSeconds()
    {
        // Redefined in child components
        return GetTotalQueueTimeSeconds();
    }

    /// <summary>
    /// A non-positive timeToSkip means skip all skippable time; the cost is priced before the extra
    /// second is added.
    /// </summary>
    public void PayToSkip(int timeToSkip = 0)
    {
        if (currentProduction != null)
        {
            if (timeToSkip <= 0)
            {
                timeToSkip = GetTotalSkippabeQueueTimeSeconds();
            }
            int cost = TimeCostAlgorithm.GetCostForTime(timeToSkip);
            timeToSkip++; // skip an extra second to account for one second of tick processing
            currentProduction.SpeedUpProduction(timeToSkip);

            if (prodQueue != null)
            {
                // Gathers the distinct ids of the current item and the shifted queued entries;
                // more than one type charges the skip against the parent template id instead of
                // the single item id.
                List<string> productTypesSkipped = new List<string>();
                productTypesSkipped.Add(currentProduction.GetId());
                foreach (ProductionItemTO item in prodQueue)
                {
                    // queuedTime is in milliseconds, and moving it back keeps UnqueueNext from
                    // starting the next item at a queued time later than the shortened end;
                    // entries with a zero queued time are left alone.
                    if (item != null && item.queuedTime > 0)
                    {
                        item.queuedTime -= timeToSkip * 1000; // dont skip the last second queued would mean it never finish
                        if (!productTypesSkipped.Contains(item.id))
                        {
                            productTypesSkipped.Add(item.id);
                        }
                    }
                }
                
                if (productTypesSkipped.Count > 1)
                {
                    new PayToSkipProductionQueueCommand(this, timeToSkip, cost, parent.template.id).execute();
                }
                else
                {
                    new PayToSkipProductionQueueCommand(this, timeToSkip, cost, currentProduction.GetId()).execute();
                }
            }
            // Completes every item that is now finished, not just one.
            DoUpdate(true);
        }
    }

    /// <summary>
    /// Applies the same shift as PayToSkip without pricing or a command; it reads currentProduction
    /// without a check, so it must only be called while an item is in progress.
    /// </summary>
    public void Skip(int timeToSkip)
    {
        currentProduction.SpeedUpProduction(timeToSkip + 1); // skip an extra second to account for one second of tick processing
        if (prodQueue != null)
        {
            foreach (ProductionItemTO item in prodQueue)
            {
                if (item != null && item.queuedTime > 0)
                {
                    item.queuedTime -= timeToSkip * 1000; // dont skip the last second queued would mean it never finish
                }
            }
        }
        DoUpdate(true);
    }

    public void Destroy()
    {
        prodQueue.Clear();
    }

    public static ProductionItemTO CreateItemFromId(string type)
    {
        return new ProductionItemTO() { id = type, queuedTime = ServerTime.GetInstance().GetCurrentTimeLong() };
    }

}

/// <summary>
/// Tracks one item's end time; hadToWait marks that its completion was refused, which makes the
/// next item start from the last tick instead of this end time.
/// </summary>
public class ProductionItem
{
    private string id;
    private DateTime endTime;
    private bool hadToWait;
    /// <summary>
    /// -1 means not yet computed; ProductionTimeSeconds fills it on first read and returns the
    /// cached value afterwards.
    /// </summary>
    private int productionSeconds = -1;

    public ProductionItem(string pId)
    {
        id = pId;
    }

    public virtual void LoadFromTransferObject(ProductionQueueTO to)
    {
        endTime = DateUtils.UnixTimeStampToDateTime(to.endTime);
        hadToWait = to.productionBlocked;
    }

    /// <summary>
    /// The end time is the start plus CalculateProductionSeconds, which is 60 seconds unless a
    /// subclass overrides it.
    /// </summary>
    public void StartProduction(DateTime startTime)
    {
        int productionSeconds = CalculateProductionSeconds();
        endTime = startTime.AddSeconds(productionSeconds);
        Logger.LogCh("world", "Start production of " + id + " with start time " + startTime + " and end time " + endTime);
    }

    protected virtual int CalculateProductionSeconds()
    {
        return 60;
    }

    public int ProductionTimeSeconds
    {
        get
        {
            if (productionSeconds < 0)
            {
                productionSeconds = CalculateProductionSeconds();
            }
            return productionSeconds;
        }
    }

    public bool IsFinished()
    {
        // Strictly after the end time, so the item is not finished at the exact end tick.
        return ServerTime.GetInstance().GetCurrentTime().Ticks > endTime.Ticks;
    }

    public int GetSecondsRemaining()
    {
        // The cast truncates toward zero and the result goes negative after the end.
        return (int)(endTime - ServerTime.GetInstance().GetCurrentTime()).TotalSeconds;
    }

    public DateTime GetEndTime()
    {
        return endTime;
    }

    public DateTime GetStartTimeForNext(DateTime baseTime)
    {
        if (hadToWait == true)
        {
            return baseTime;
        }

        return endTime;
    }

    public string GetId()
    {
        return id;
    }

    /// <summary>
    /// Moves the end time earlier by the given seconds.
    /// </summary>
    public void SpeedUpProduction(int seconds)
    {
        endTime = endTime.AddSeconds(-seconds);
    }

    public void SetHadToWait()
    {
        hadToWait = true;
    }

    public bool WasProductionBlocked()
    {
        return hadToWait;
    }

    public override string ToString()
    {
        return id + " ending at " + endTime;
    }
}
