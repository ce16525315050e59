/*
 * Builds one log event in the shape a Logstash-style collector expects: a timestamp, a tag list,
 * fixed type and source, the message and a string map of context fields. The constructor fills
 * everything in one pass. PopulateFields gathers context from the game manager, the player
 * profile, the device and several clocks. It wraps most reads in their own try so that a failure
 * drops some fields rather than the whole event. Callers can append more fields afterwards through
 * addField.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class LogstashLog
{
    public string        ___timestamp;
    public List<string>  ___tags;
    public string        ___type;
    public string        ___source;
    public Dictionary<string, string>  ___fields;
    public string        ___message;

    public LogstashLog(string channel, string message, string severity, ErrorCodeDetails details, string identifier = null, string fullLog = null)
    {
        int _errorCode = 0;
        if (details != null)
        {
            _errorCode = details.code;
        }

        // The timestamp comes from server time rather than the device clock and uses the
        // round-trip "o" format.
        DateTime utc = ServerTime.GetInstance().GetCurrentTime();
        ___timestamp = utc.ToString("o");

        // Example: null details, or details with code 0, give the tags client, channel, severity.
        // A non-zero code adds details.ToString() as a fourth tag.
        if (_errorCode == 0)
        {
            ___tags = new List<string>() { "client", channel, severity };
        }
        else
        {
            ___tags = new List<string>() { "client", channel, severity, details.ToString() }; 
        }

        // A non-null identifier always goes last, after any error tag.
        if (identifier != null)
        {
            ___tags.Add(identifier);
        }

        ___type = "client";
        ___source = "client";
        PopulateFields(severity, details, fullLog, message, channel);
        ___message = message;
    }

    public void addField(string name, string value)
    {
        // Dictionary.Add throws if the name is already present, including any standard key written
        // by PopulateFields.
        ___fields.Add(name, value);
    }

    private void PopulateFields(string severity, ErrorCodeDetails error, string fullLog, string msg, string channel)
    {

        // The outer catch swallows anything that escapes, so building an event never throws; the
        // map keeps whatever was added before the failure.
        try
        {
            // The map is created before the game manager check, so without a game manager the
            // event still carries an empty, non-null field map.
            ___fields = new Dictionary<string,string>();
            if (GameManager.HasInstance())
            {
                if (fullLog != null)
                {
                    ___fields.Add("fullLog", fullLog);
                }

                // If reading the socket host throws, environment is recorded as Unknown and host
                // may be absent.
                try
                {
                    ___fields.Add("host", GameManager.instance.envConfig.socket.host);
                    string LoggingEnvironment = LoggingEnvironmentHelper.GetEnvironmentFromHost(GameManager.instance.envConfig.socket.host);
                    ___fields.Add("environment", LoggingEnvironment);
                }
                catch(Exception)
                {
                    ___fields.Add("environment", "Unknown");
                }        

                ___fields.Add("logLevel", severity);

                if (!string.IsNullOrEmpty(channel))
                {
                    ___fields.Add("channel", channel);
                }


                try
                {
                    // If version info is missing or cannot be read, clientVersion is simply left
                    // out.
                    VersionInfo clientVersion = LoadVersionConfigCommand.LoadLocalVersionInfo();
                    if (clientVersion != null)
                    {
                        ___fields.Add("clientVersion", clientVersion.version);
                    }
                }
                catch (Exception)
                {
                }

                // Profile fields appear only once a profile exists; numeric values become strings
                // by concatenation with an empty string.
                var profile = GameManager.instance.profile;
                if (profile != null)
                {
                    ___fields.Add("clide", profile.clide);
                    ___fields.Add("username", profile.username);
                    ___fields.Add("castleLevel", "" + profile.GetCommandCenterLevel());
                    ___fields.Add("xpLevel", "" + profile.Level.Level);
                    ___fields.Add("honour", "" + profile.honour);
                    ___fields.Add("diamonds", "" + profile.GetResource(ResourceTypes.Premium));
                   
                }

                // These three stay "unknown" unless every device read in the next block succeeds,
                // because they are assigned only at its end.
                string platform = "unknown";
                string location = "unknown";
                string language = "unknown";

                try
                {
                    //Device only fields
                    ___fields.Add("deviceType", "" + SystemInfo.deviceType);
                    ___fields.Add("deviceModel", SystemInfo.deviceModel);
                    ___fields.Add("deviceName", SystemInfo.deviceName);
                    ___fields.Add("deviceOS", SystemInfo.operatingSystem);

                    ___fields.Add("graphicsDeviceID", "" + SystemInfo.graphicsDeviceID);
                    ___fields.Add("graphicsDeviceName", SystemInfo.graphicsDeviceName);
                    ___fields.Add("graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor);
                    ___fields.Add("graphicsDeviceVendorID", "" + SystemInfo.graphicsDeviceVendorID);

                    ___fields.Add("systemMemorySize", "" + SystemInfo.systemMemorySize);
                    ___fields.Add("graphicsMemorySize", "" + SystemInfo.graphicsMemorySize);

                    platform = "android";
                    language = ""+ Application.systemLanguage; 
                    location = "" + new DeviceHelper().GetCountryCode(); 

                }catch(Exception)
                {
                    // If a device read throws partway through, some of these keys may already be
                    // present, and adding one again throws. That exception reaches the outermost
                    // catch, and no later fields are added.
                    ___fields.Add("deviceType", "Unknown");
                    ___fields.Add("deviceModel", "Unknown");
                    ___fields.Add("deviceName", "Unknown");
                    ___fields.Add("deviceOS", "Unknown");

                }

                ___fields.Add("platform", platform);
                ___fields.Add("location", location);
                ___fields.Add("language", language);

                try
                {
                    ___fields.Add("systemTime", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    ___fields.Add("utcTime", DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
                    ___fields.Add("serverTime", ServerTime.GetInstance().GetCurrentTime().ToString(CultureInfo.InvariantCulture));
                    ___fields.Add("netType", GameManager.instance.LastNetworkType.ToString());
                    ___fields.Add("ipAddress", GameManager.instance.LastIpAddress ?? String.Empty);

                }catch(Exception)
                {
                    // Unlike the other blocks, this one rethrows. The outermost catch then ends
                    // collection, so the error, stack trace and bundle fields are left out.
                    throw;
                }

                // The two error fields have separate try blocks, so a failing GetErrorName still
                // leaves errorCode in place.
                if (error != null)
                {
                    try
                    {
                        ___fields.Add("errorCode", "" + error.code);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        ___fields.Add("errorCodeName", "" + error.GetErrorName());
                    }
                    catch (Exception)
                    {
                    }
                    
                }

                try
                {
                    // The trace is captured while the event is being built, so it includes the
                    // logging call path itself.
                    string stackTrace = StackTraceUtility.ExtractStackTrace();
                    ___fields.Add("Stacktrace", stackTrace);
                }
                catch (Exception)
                {
                }
                try
                {
                    // If reading the bundle id throws, neither bundle field is added; if only the
                    // validity check throws, BundleId is kept.
                    string bundleId = AntiHackUtils.GetBundleId();
                    ___fields.Add("BundleId", bundleId);
                    bool bundleIdValid = AntiHackUtils.IsBundleIdValid();
                    ___fields.Add("BundleIdValid", "" + bundleIdValid);
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
