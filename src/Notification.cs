/*
 * Builds scheduled device notifications from config templates. Create picks a subclass from the
 * template's scheduleEvent. Each subclass gives the time of its game event, either by overriding
 * getEventTime, which the default getEventOffset measures against server time, or by overriding
 * getEventOffset directly. schedule() then resolves localized strings, adds the template's
 * configured offset (optionally randomized) to the event offset, and passes the result to
 * Notifications.scheduleLocalNotification.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public abstract class Notification
{
    protected NotificationTemplate template;

    protected Notification(NotificationTemplate template)
    {
        this.template = template;
    }

	/// <summary>
	/// Matches the exact scheduleEvent string. The starter pack and prize shrine types also get
	/// scheduleEventParam, which those subclasses use to pick which item they track.
	/// </summary>
	public static Notification Create(NotificationTemplate template)
	{
		switch (template.scheduleEvent)
		{
			case "troops trained":
				return new TroopsTrainedNotification(template);

			case "active":
				return new ActivityNotification(template);
				
			case "shield expiry":
				return new ShieldNotification(template);
				
			case "account creation":
				return new AccountCreatedNotification(template);
				
			case "fixed local":
				return new FixedLocalNotification(template);

            case "session start":
                return new SessionStartNotification(template);

            case "lottery time":
                return new LotteryTimeNotification(template);

		    case "starter pack expiry":
		        return new StarterPackExpiresNotification(template, template.scheduleEventParam);

            case "predicted lottery time":
                return new PredictedLotteryTime(template);

            case "energy recharged":
                return new EnergyRechargeNotification(template);
		    case "prize shrine ready":
                return new GachaClaimNotification(template, template.scheduleEventParam);

			// Unknown event names are logged and yield null; Notifications.InitConfig drops null
			// results, so a misconfigured template is skipped rather than failing the whole list.
			default:
				Logger.WarnCh("config", "Failed to created notification of " + template.scheduleEvent);
				return null;
		}
	}

    public string getSplitTestId()
    {
        return template.splitTestId;
    }

    /// <summary>
    /// Returns the delay added after the event. If the text does not parse, TryParse leaves the
    /// value at TimeSpan.Zero, so the notification fires at the event time itself.
    /// </summary>
    private TimeSpan getOffset()
    {
        TimeSpan offsetSpan;
        // The special value makes the offset equal the current server time of day, for example
        // 14:30:00 when called at half past two.
        if (template.scheduleOffset == "time_of_day_now")
        {
            offsetSpan = ServerTime.GetInstance().GetCurrentTime().TimeOfDay;
        } else if (!TimeSpan.TryParse(template.scheduleOffset, out offsetSpan))
        {
            Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Notification config error: Cannot parse timespan '" + template.scheduleOffset + "'");
        }
        return offsetSpan;
    }


    /// <summary>
    /// Returns null when the upper bound is missing, unparseable or zero, which turns off
    /// randomization in schedule().
    /// </summary>
    private TimeSpan? getMaxOffset()
    {

        if (!string.IsNullOrEmpty(template.scheduleOffsetRandomMax))
        {
            TimeSpan offsetrandomMaxSpan;
            if (TimeSpan.TryParse(template.scheduleOffsetRandomMax, out offsetrandomMaxSpan))
            {
                if (offsetrandomMaxSpan.TotalSeconds!=0)
                    return offsetrandomMaxSpan;
            }
            else
            {
                Logger.WarnCh("config", ErrorCode.CMS_ERROR, "Notification config error: Cannot parse timespan '" + template.scheduleOffsetRandomMax + "'");
            }
        }
        return null;
    }
    protected virtual Dictionary<string, string> GetTranslations()
    {
        return new Dictionary<string, string>();
    }

    /// <summary>
    /// Always includes the event name and template id; the split test id is added only when one is
    /// set. Subclasses may extend the dictionary.
    /// </summary>
    protected virtual Dictionary<string, string> GetTrackingParameters()
    {
        Dictionary<string, string> parameters = new Dictionary<string,string>
        {
            {"scheduleEvent",template.scheduleEvent},
            {"notification", template.id}
        };
        if (!string.IsNullOrEmpty(template.splitTestId))
        {
            parameters["splitTest"] = template.splitTestId;
        }
        return parameters;
    }

    /// <summary>
    /// The base class has no event time, so a subclass must override this or getEventOffset before
    /// schedule() is called.
    /// </summary>
    protected virtual DateTime getEventTime()
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Positive when the event lies in the future; for example, an event two hours ahead gives
    /// 02:00:00.
    /// </summary>
    protected virtual TimeSpan getEventOffset()
    {
        return getEventTime() - ServerTime.GetInstance().GetCurrentTime();
    }

    protected virtual bool IsEnabled
    {
        get { return true; }
    }
	
    /// <summary>
    /// Does nothing unless the subclass is enabled, all four strings resolve to non-empty text, and
    /// the combined delay is in the future.
    /// </summary>
    public void schedule()
    {
        string text = Lang.GetString(template.textId, string.Empty);
        string title = Lang.GetString(template.titleId, string.Empty);
        string subtitle = Lang.GetString(template.subtitleId, string.Empty);
        string actionBtnText = Lang.GetString(template.actionId, string.Empty);

        // Picks one key from a comma-separated list. That key and its _title, _subtitle and
        // _action variants replace the default strings, and each one falls back to the default
        // when the key has no translation.
        if (!string.IsNullOrEmpty(template.randomTextPrefixes))
        {
            string[] textPrefices = StringUtils.SplitByComma(template.randomTextPrefixes);
            if (textPrefices != null && textPrefices.Length > 0)
            {
                var choosen = NonBattleRandomGenerator.GetInstance().ChooseRandomFromArray(textPrefices);

                if (!string.IsNullOrEmpty(choosen))
                {
                    text = Lang.GetString(choosen, text);
                    title = Lang.GetString(choosen + "_title", title);
                    subtitle = Lang.GetString(choosen + "_subtitle", subtitle);
                    actionBtnText = Lang.GetString(choosen + "_action", actionBtnText);
                }
            }
        }

        // A missing translation for any of the four strings suppresses the notification entirely.
        if (IsEnabled && !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(actionBtnText) &&
            !string.IsNullOrEmpty(title)&& !string.IsNullOrEmpty(subtitle))
        {
            TimeSpan offset = getOffset();
        
            TimeSpan? max = getMaxOffset();
            // With offset 1h and max 2h, Random.Next(3600, 7200) returns 3600 to 7199 seconds. Max
            // is exclusive, and equal bounds return the offset unchanged.
            if (max != null && max.Value >= offset)
            {
                var rnd = new Random();
                offset=TimeSpan.FromSeconds(rnd.Next((int)offset.TotalSeconds, (int)(max.Value).TotalSeconds));
            }
            TimeSpan eventOffset = getEventOffset();
            // Example: an event 7200s away plus a 1800s offset gives 9000s. Events already past,
            // or a negative total, are not scheduled.
            int offsetSeconds = (int)(eventOffset + offset).TotalSeconds;
            
            if (offsetSeconds > 0)
            {
                Notifications.scheduleLocalNotification(offsetSeconds, text, title, subtitle, actionBtnText, GetTrackingParameters());
            }
        }
    }
}
