/*
 * Converts between DateTime values and Unix timestamps counted from a fixed 1970 epoch, and turns
 * TimeSpan and DateTime values into localized display text. The span methods pick a language key
 * from the largest non-zero units and pass the counts to Lang.GetString as named values such as
 * days, hours, mins and secs. The friendly and short span methods first check whether the locale
 * defines TimeLeftFormat and, if it does, hand the span to GetTimeDigitString instead. Every
 * member is static, and the only shared state is the epoch and the type-name identifier passed to
 * StringUtils.CreateString.
 */
using System;
using System.Collections.Generic;

public class DateUtils
{
    /// <summary>
    /// Type name passed to StringUtils.CreateString by both digit-string builders.
    /// </summary>
    private static string STRING_ID = typeof(DateUtils).Name;

    #region Static And Constant Fields

    /// <summary>
    /// Unix epoch with unspecified kind; callers must pass UTC-based values for conversions to
    /// match server timestamps.
    /// </summary>
    static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);

    #endregion

    #region Methods

    /// <summary>
    /// Adds the count to the epoch, so the result keeps the epoch's unspecified kind; 1000 gives
    /// 00:00:01 on 1 January 1970, and negative counts give times before 1970.
    /// </summary>
    public static DateTime UnixTimeStampToDateTime(long unixTimeStampInMS)
    {
        return epoch.AddMilliseconds(unixTimeStampInMS);
    }

    /// <summary>
    /// Inverse of UnixTimeStampToDateTime: subtracts the epoch and the cast truncates fractional
    /// milliseconds toward zero, so 1.9 ms past the epoch yields 1. DateTime subtraction ignores
    /// Kind, so a local time is measured as if it were UTC.
    /// </summary>
    public static long DateTimeToUnixMSTimestamp(DateTime dateTime)
    {
        return (long)(dateTime - epoch).TotalMilliseconds;
    }

    /// <summary>
    /// Same as the millisecond version but the count is whole seconds, so 86400 gives 2 January
    /// 1970.
    /// </summary>
    public static DateTime UnixTimeStampSecondsToDateTime(long unixTimeStampInSeconds)
    {
        return epoch.AddSeconds(unixTimeStampInSeconds);
    }

    /// <summary>
    /// Truncates to int seconds, which overflows for dates past 2038.
    /// </summary>
    public static int DateTimeToUnixMSTimestampSeconds(DateTime dateTime)
    {
        // The cast truncates toward zero, and dates before 1970 give negative values.
        return (int)(dateTime - epoch).TotalSeconds;
    }

    public static string CreateFriendlyTimeSpanString(int seconds)
    {
        // The int becomes a span of that many seconds and is rendered without cutoff; large counts
        // still split into units, so 90061 is 1 day 1 hour 1 minute 1 second and reads as 1 day 1
        // hour.
        return CreateFriendlyTimeSpanString(new TimeSpan(0, 0, seconds));
    }

    /// <summary>
    /// If the locale defines TimeLeftFormat, the digit style replaces every wording below.
    /// </summary>
    public static string CreateFriendlyTimeSpanString(TimeSpan timespan, bool cutoffSeconds=false)
    {
        // Any non-empty value for TimeLeftFormat switches to the digit style; the value itself is
        // not used here.
        if (Lang.GetString("TimeLeftFormat", string.Empty, true) != string.Empty)
        {
            return GetTimeDigitString(timespan);
        }
        // Days, Hours and Minutes are TimeSpan components, not totals, so hours is 0 to 23 and
        // minutes 0 to 59; a negative span has no positive component and ends in the seconds
        // wording, or the minutes wording when cutoffSeconds is set.
        int days = timespan.Days;
        int hours = timespan.Hours;
        // Only the two largest non-zero units are shown; minutes are dropped once days are present
        // and seconds once hours are.
        if (days > 0)
        {
            if (hours > 0)
            {
                // For 2 days 5 hours 30 minutes this fills days=2 and hours=5; the 30 minutes are
                // not shown.
                string key = "TimeDaysHours";
                Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    {
                        "days",
                        string.Empty + days
                    },
                    {
                        "hours",
                        string.Empty + hours
                    }
                };
                return Lang.GetString(key, dictionary);
            }
            // Exactly one day with zero hours has its own key so the language can phrase the
            // singular.
            if (days == 1)
            {
                return Lang.GetString("TimeOneDay");
            }
            // Reached for two or more days with zero hours, whatever the minutes and seconds.
            string key2 = "TimeDays";
            Dictionary<string, string> dictionary2 = new Dictionary<string, string>
            {
                {
                    "days",
                    string.Empty + days
                }
            };
            return Lang.GetString(key2, dictionary2);
        }
        int minutes = timespan.Minutes;
        if (hours > 0)
        {
            if (minutes > 0)
            {
                // For 3 hours 7 minutes 45 seconds this fills hours=3 and mins=7; the seconds are
                // not shown.
                string key3 = "TimeHoursMins";
                Dictionary<string, string> dictionary3 = new Dictionary<string, string>
                {
                    {
                        "mins",
                        string.Empty + minutes
                    },
                    {
                        "hours",
                        string.Empty + hours
                    }
                };
                return Lang.GetString(key3, dictionary3);
            }
            // Whole hours with zero minutes, and any seconds are discarded: 2 hours 0 minutes 30
            // seconds reads as 2 hours.
            string key4 = "TimeHours";
            Dictionary<string, string> dictionary4 = new Dictionary<string, string>
            {
                {
                    "hours",
                    string.Empty + hours
                }
            };
            return Lang.GetString(key4, dictionary4);
        }
        // With cutoffSeconds, spans under an hour show only minutes, which can be zero.
        if (cutoffSeconds)
        {
            string key5 = "TimeMins";
            Dictionary<string, string> dictionary5 = new Dictionary<string, string>
            {
                {
                    "mins",
                    string.Empty + minutes
                }
            };
            return Lang.GetString(key5, dictionary5);
        }

        // Without cutoff, a span under an hour shows minutes and seconds, so 65 seconds gives
        // mins=1 and secs=5, and 60 seconds gives mins=1 and secs=0.
        if (minutes > 0)
        {
            string key6 = "TimeMinsSecs";
            Dictionary<string, string> dictionary6 = new Dictionary<string, string>
            {
                {
                    "mins",
                    string.Empty + minutes
                },
                {
                    "secs",
                    string.Empty + timespan.Seconds
                }
            };
            return Lang.GetString(key6, dictionary6);
        }
        // Covers spans under one minute, including a zero span, which renders with secs=0.
        string key7 = "TimeSecs";
        Dictionary<string, string> dictionary7 = new Dictionary<string, string>
        {
            {
                "secs",
                string.Empty + timespan.Seconds
            }
        };
        return Lang.GetString(key7, dictionary7);
    }

    /// <summary>
    /// Shows only the single largest non-zero unit, truncated; 1 day 23 hours reads as one day.
    /// </summary>
    public static string CreateShortTimeSpanString(TimeSpan timespan)
    {
        if (Lang.GetString("TimeLeftFormat", string.Empty, true) != string.Empty)
        {
            return GetTimeDigitString(timespan);
        }
        int days = timespan.Days;
        if (days > 0)
        {
            string key = "TimeDays";
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                {
                    "days",
                    string.Empty + days
                }
            };
            return Lang.GetString(key, dictionary);
        }
        // Reached only when days is zero, and minutes are then ignored, so 5 hours 59 minutes
        // reads as 5 hours.
        int hours = timespan.Hours;
        if (hours > 0)
        {
            string key2 = "TimeHours";
            Dictionary<string, string> dictionary2 = new Dictionary<string, string>
            {
                {
                    "hours",
                    string.Empty + hours
                }
            };
            return Lang.GetString(key2, dictionary2);
        }
        int minutes = timespan.Minutes;
        if (minutes > 0)
        {
            string key3 = "TimeMins";
            Dictionary<string, string> dictionary3 = new Dictionary<string, string>
            {
                {
                    "mins",
                    string.Empty + minutes
                }
            };
            return Lang.GetString(key3, dictionary3);
        }
        // Spans under a minute, including zero, fall through to the seconds wording.
        string key4 = "TimeSecs";
        Dictionary<string, string> dictionary4 = new Dictionary<string, string>
        {
            {
                "secs",
                string.Empty + timespan.Seconds
            }
        };
        return Lang.GetString(key4, dictionary4);
    }

    /// <summary>
    /// Picks the single largest non-zero unit like CreateShortTimeSpanString, but uses the TimeAgo
    /// keys and never checks TimeLeftFormat, so the digit style never applies here.
    /// </summary>
    public static string CreateTimeAgoString(TimeSpan timespan)
    {
        int days = timespan.Days;
        if (days > 0)
        {
            string key = "TimeAgoDays";
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                {
                    "days",
                    string.Empty + days
                }
            };
            return Lang.GetString(key, dictionary);
        }
        int hours = timespan.Hours;
        if (hours > 0)
        {
            string key2 = "TimeAgoHours";
            Dictionary<string, string> dictionary2 = new Dictionary<string, string>
            {
                {
                    "hours",
                    string.Empty + hours
                }
            };
            return Lang.GetString(key2, dictionary2);
        }
        int minutes = timespan.Minutes;
        if (minutes > 0)
        {
            string key3 = "TimeAgoMins";
            Dictionary<string, string> dictionary3 = new Dictionary<string, string>
            {
                {
                    "mins",
                    string.Empty + minutes
                }
            };
            return Lang.GetString(key3, dictionary3);
        }
        // A zero span reaches here and renders with secs=0.
        string key4 = "TimeAgoSecs";
        Dictionary<string, string> dictionary4 = new Dictionary<string, string>
        {
            {
                "secs",
                string.Empty + timespan.Seconds
            }
        };
        return Lang.GetString(key4, dictionary4);
    }

    /// <summary>
    /// From one day up the count is rounded, so 1.6 days shows as 2; the three keys let languages
    /// with plural forms for 1, 2 to 4 and 5+ pick the right one.
    /// </summary>
    public static string GetTimeDigitString(TimeSpan timespan)
    {
        // TotalDays keeps the fraction, so 23 hours 59 minutes stays below 1.0 and takes the clock
        // branch.
        double totalDays = timespan.TotalDays;
        if (totalDays >= 1.0)
        {
            var days = (int)SAMath.Round(totalDays);
            string key;
            // Buckets the rounded count: 1 uses TimeLeftDay, 2 to 4 use TimeLeftDays2-4, and 5 or
            // more use TimeLeftDays5, so a span whose rounded count is 5 takes the last key even
            // if it is under 5 days.
            if (days == 1)
            {
                key = "TimeLeftDay";
            }
            else if (days <= 4)
            {
                key = "TimeLeftDays2-4";
            }
            else
            {
                key = "TimeLeftDays5";
            }
            string name = key;
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                {
                    "days",
                    days.ToString()
                }
            };
            return Lang.GetString(name, dictionary);
        }

        // Under a day the span is shown as HH:MM:SS.
        string str = StringUtils.CreateString(STRING_ID, timespan.Hours.ToString("00"), ":",
            timespan.Minutes.ToString("00"), ":",
            timespan.Seconds.ToString("00"));
        // Yields a two-digit clock string, so 3 hours 4 minutes 5 seconds gives 03:04:05; Hours is
        // the component, not a total.
        return str;
    }

    /// <summary>
    /// Uses the same two-digit components as the clock form, each followed by a localized unit
    /// label and separated by spaces; days are left out, so 1 day 2 hours shows 02 for the hours.
    /// </summary>
    public static string GetHMSTimeDigitString(TimeSpan timespan)
    {
        string str = StringUtils.CreateString(STRING_ID, timespan.Hours.ToString("00"),
            Lang.GetString("TIME_HOURS"), " ", timespan.Minutes.ToString("00"),
            Lang.GetString("TIME_MINUTES"), " ",
            timespan.Seconds.ToString("00") + Lang.GetString("TIMES_SECONDS"));
        return str;
    }

    /// <summary>
    /// Computed in int before widening, so spans above about 35,791 minutes overflow.
    /// </summary>
    public static long MinutesToMillis(int minutes)
    {
        return minutes*1000*60;
    }
    
    public static long DaysToMillis(int days)
    {
        // Computed in int, so the seconds product overflows beyond about 24,855 days.
        long minutes = days*24*60*60;
        // Only this last step to milliseconds is widened by the 1000L literal; 1 day gives 86,400
        // seconds, then 86,400,000 ms.
        return minutes*1000L;
    }

    /// <summary>
    /// Fills the timeString template with both clock forms so the language decides between 12-hour
    /// and 24-hour display; every number is two digits, so 13:05:09 gives hour12=01, hour24=13,
    /// minute=05, second=09 and the pmText wording.
    /// </summary>
    public static string GetFriendlyTimeString(DateTime time)
    {
        int second = time.Second;
        int minute = time.Minute;
        int hour = time.Hour;
        int hour12 = time.Hour;
        bool isPm = false;
        // Converts to 12-hour form: 0 becomes 12 AM, 12 stays 12 PM, 13 to 23 drop by 12 as PM.
        if (hour12 > 12)
        {
            hour12 -= 12;
            isPm = true;
        }
        else if (hour12 == 0)
        {
            hour12 = 12;
        }
        else if (hour12 == 12)
        {
            isPm = true;
        }
        // Hours 1 to 11 fall through every branch unchanged and stay AM, so 09 reads as 09 AM.
        string key = "amText";
        if (isPm)
        {
            key = "pmText";
        }
        string formatKey = "timeString";
        string result = Lang.GetString(formatKey, new Dictionary<string, string>
        {
            {
                "hour12",
                hour12.ToString("00")
            },
            {
                "hour24",
                hour.ToString("00")
            },
            {
                "minute",
                minute.ToString("00")
            },
            {
                "second",
                second.ToString("00")
            },
            {
                "ampm",
                Lang.GetString(key)
            }
        });
        return result;
    }

    #endregion
}
