/*
 * Keeps the device's local notifications in step with game state. InitConfig restores the ids of
 * notifications fired in an earlier run and builds the Notification objects from config. Update is
 * meant to be polled: it calls rescheduleAll once a minute, or sooner after Invalidate. That
 * cancels every notification this class has fired, then schedules building completions and
 * config-driven notifications again. Fired ids are stored in PlayerPrefs so a later session can
 * cancel them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;


public static class Notifications
{
    /// <summary>
    /// Ids returned by LocalNotification.SendNotification. Cancelling them is how rescheduleAll
    /// avoids leaving duplicates on the device.
    /// </summary>
    private static List<int> FiredNotifications = new List<int>();
    private static TimeSpan rescheduleInterval = TimeSpan.FromMinutes(1);
    private static DateTime lastScheduled = DateTime.MinValue;
    private static List<Notification> notifications = new List<Notification>();
    private static bool invalidated = false;
    private static bool trackingAttached = false;
    private const string SCHEDULED_NOTIFICATION_PREF = "ScheduledNotifications";

    public static void InitConfig(GameConfig config)
    {
        // Ids saved by an earlier session are loaded so they can be cancelled on the next
        // reschedule. If parsing fails, a warning is logged and the current list is kept.
        string prefString = PlayerPrefs.GetString(SCHEDULED_NOTIFICATION_PREF);
        if (!string.IsNullOrEmpty(prefString))
        {
            try
            {
                Logger.DebugCh("DeviceNotifications", "Loading scheduled device notifications from: " + prefString);
                FiredNotifications = JsonWrapper.CsvToIntList(prefString);
            }
            catch (Exception e)
            {
                Logger.WarnCh("DeviceNotifications", "Failed to load previous device notifications " + e + " from: " +
                          prefString);
            }
        }

        // Rebuilds the list from scratch so that calling InitConfig again with new config does not
        // stack duplicate notification objects.
        notifications.Clear();
        foreach (var notificationTemplate in config.gameConfigTo.notifications)
        {
            var notification = Notification.Create(notificationTemplate);
            if (notification != null)
                notifications.Add(notification);
        }
    }

    /// <summary>
    /// DateTime.Now is local device time; the one-minute interval only needs to be relative, so
    /// server time is not used here.
    /// </summary>
    public static void Update()
    {
        if (invalidated || (DateTime.Now >= lastScheduled + rescheduleInterval))
        {
            invalidated = false;
            rescheduleAll();
        }
    }

    public static void Invalidate()
    {
        invalidated = true;
        Logger.LogCh("DeviceNotifications", "Invalidated");
    }

    public static void rescheduleAll()
    {
        Logger.LogCh("DeviceNotifications", "rescheduling");
        // Returns before lastScheduled is updated, so Update keeps retrying on every call until a
        // profile exists.
        if (GameManager.instance.profile == null)
            return;

        // Cancel must come first; the scheduling steps below append new ids to the same list that
        // this step empties.
        clearAllLocalNotifications();

        scheduleBuildingCompleteNotifications();

        scheduleConfigNotifications();
        lastScheduled = DateTime.Now;
    }

    /// <summary>
    /// Covers Owner_Defence entities with a StructureTileEntityComponent. New construction uses one
    /// message, while building and variant upgrades use another with the target's level. Both kinds
    /// take their delay from GetTimeRemainingToUpgrade.
    /// </summary>
    private static void scheduleBuildingCompleteNotifications()
    {
        TileMap tilemap = GameManager.instance.profile.world.tilemap;
        var structures = tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        foreach (TileEntity structure in structures)
        {
            StructureTileEntityComponent structureProdComp = structure.FindComponentType<StructureTileEntityComponent>();
            if (structureProdComp == null)
                continue;

            if (structureProdComp.isBeingConstructed)
            {
                string bodyMessage = Lang.GetString("text_local_note_building", new Dictionary<string, string>
                {
                    { "item", Lang.GetString(structureProdComp.template.nameKey) }
                });
                string actionMessage = Lang.GetString("text_local_note_building_action");

                Dictionary<string, string> data = new Dictionary<string, string>
                {
                    { "source", "building" },
                    { "template", structureProdComp.template.id },
                    { "event", "construction" }
                };

                // The same body string is passed as text, title and subtitle.
                scheduleLocalNotification((int)structureProdComp.GetTimeRemainingToUpgrade().TotalSeconds, bodyMessage, bodyMessage, bodyMessage, actionMessage, data);
            }
            else if (structureProdComp.IsUpgrading)
            {
                Dictionary<string, string> data = new Dictionary<string, string>
                {
                    { "source", "building" },
                    { "template", structureProdComp.template.id }
                };

                if (structureProdComp.UpgradeTargetType == UpgradeType.BUILDING)
                {
                    BuildingTemplate upgradeTarget = structureProdComp.UpgradeTargetTemplate;
                    if (upgradeTarget != null)
                    {
                        string bodyMessage = Lang.GetString("text_local_note_upgrade", new Dictionary<string, string>
                        {
                            { "item", Lang.GetString(upgradeTarget.nameKey) },
                            { "level", upgradeTarget.level.ToString() }
                        });
                        string actionMessage = Lang.GetString("text_local_note_upgrade_action");

                        data["target"] = upgradeTarget.id;
                        data["event"] = "upgrade";

                        scheduleLocalNotification((int)structureProdComp.GetTimeRemainingToUpgrade().TotalSeconds, bodyMessage, bodyMessage, bodyMessage, actionMessage, data);
                    }
                } else if (structureProdComp.UpgradeTargetType == UpgradeType.VARIANT)
                {
                    EntityVariationTemplateWrapper variationTemplate = structureProdComp.GetUpgradeTargetVarient();
                    if (variationTemplate != null)
                    {
                        string bodyMessage = Lang.GetString("text_local_note_upgrade", new Dictionary<string, string>
                        {
                            { "item", Lang.GetString(variationTemplate.name) },
                            { "level", variationTemplate.level.ToString() }
                        });
                        string actionMessage = Lang.GetString("text_local_note_upgrade_action");

                        data["target"] = variationTemplate.id;
                        data["event"] = "switchVariant";

                        scheduleLocalNotification((int)structureProdComp.GetTimeRemainingToUpgrade().TotalSeconds, bodyMessage, bodyMessage, bodyMessage, actionMessage, data);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Seeds a set with the pipe-separated ids from global settings. HashSet.Add returns false for
    /// an id already present, so a notification whose split test id is in that list is skipped.
    /// Among notifications that share an id, only the first is scheduled.
    /// </summary>
    private static void scheduleConfigNotifications()
    {
        var splitTestIds =
            new HashSet<string>(
                GameManager.instance.gameConfig.globalSettings.splitTestLocalNotifications.Split('|'));

        foreach (var notification in notifications)
        {
            var splitTestId = notification.getSplitTestId();
            if (string.IsNullOrEmpty(splitTestId) || splitTestIds.Add(splitTestId))
            {
                notification.schedule();
            }
        }
    }

    /// <summary>
    /// Cancels by stored id, then forgets them all, even ones that had already been shown.
    /// </summary>
    private static void clearAllLocalNotifications()
    {
        foreach (int notificationId in FiredNotifications)
        {
            LocalNotification.CancelNotification(notificationId);
        }
        FiredNotifications.Clear();
    }

    public static void FlushOpenedNotifications()
    {
        if (!trackingAttached)
            trackingAttached = true;
    }

    /// <summary>
    /// Any exception while sending is caught and logged, so one failing notification does not stop
    /// rescheduleAll from handling the rest.
    /// </summary>
    public static void scheduleLocalNotification(int secondsFromNow, string text, string title, string subtitle,
        string actionButton, Dictionary<string, string> parameters = null)
    {
        try
        {
            parameters = parameters ?? new Dictionary<string, string>();

            string jsonData = JsonWrapper.Serialize(parameters);
            int firedId = LocalNotification.SendNotification(1,
                secondsFromNow,
                title,
                text,
                new Color32((byte)255, (byte)255, (byte)255, (byte)255),
                true,
                true,
                true,
                string.Empty,
                null,
                "default",
                new LocalNotification.Action[0]);

            FiredNotifications.Add(firedId);

            try
            {
                // Saved after every send, so the stored id list stays current even if the app is
                // killed partway through a reschedule.
                PlayerPrefs.SetString(SCHEDULED_NOTIFICATION_PREF, JsonWrapper.IntListToCsv(FiredNotifications));
            }
            catch (Exception e)
            {
                Logger.WarnCh("DeviceNotifications", "Failed to save scheduled device notifications " + e);
            }
        }
        catch (Exception e)
        {
            Logger.ErrorCh("DeviceNotifications", ErrorCode.LOCAL_NOTIFICATION_ERROR,
                "Error scheduling notification in " + secondsFromNow + "s: " + text + " / " + title + " / " + subtitle + " / " +
                actionButton + " /// Error: " + e);
        }
    }
}
