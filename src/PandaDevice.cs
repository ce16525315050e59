/*
 * Keeps static device facts that other code reads when choosing behaviour. These are a tablet
 * guess from screen size and DPI, low-performance, low-memory and text-bugged flags from
 * device-model lists in config, and safe-region offsets from the first matching template. Each
 * flag keeps its last value until the matching Update or Set method runs again.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class PandaDevice
{
    public static bool IsLowMemory=false;
    public static bool IsTextBuggedDevice=false;
    public static bool IsTablet=false;

    /// <summary>
    /// Example: a width of 2048px at 264 DPI is about 7.76 inches, so it counts as a tablet; 1080px
    /// at 440 DPI is about 2.45 inches, so it counts as a phone. A DPI of zero or less means the
    /// size is unknown, so a phone is assumed.
    /// </summary>
    public static void UpdateDeviceDetails()
    {
        Logger.InfoCh("UI", "Screen size: " + Screen.width + "x" + Screen.height + " DPI: " + Screen.dpi);

        if (Screen.dpi > 0)
        {
            float screenWidthInch = Screen.width / Screen.dpi;
            float screenHeightInch = Screen.height / Screen.dpi;

            Logger.InfoCh("UI", "Estimated physical screen size: " + screenWidthInch + "x" + screenHeightInch + "inches.");
            IsTablet = (screenWidthInch >= 4.5f);
            Logger.InfoCh("UI", "Is Tablet: " + IsTablet);
        }
        else
        {
            Logger.InfoCh("UI", "Can not determine screen DPI, assuming phone.");
            IsTablet = false;
        }

        Logger.Info("SystemInfo.systemMemorySize = " + SystemInfo.systemMemorySize);
        Logger.Info("SystemInfo.graphicsMemorySize = " + SystemInfo.graphicsMemorySize);
        Logger.Info("SystemInfo.deviceModel = " + SystemInfo.deviceModel);

        Logger.Info("IsLowPerformance = " + PandaDevice.IsLowPerformance);
    }

    public static float GetScreenRatio()
    {
        return (float)Screen.width / (float)Screen.height;
    }

    /// <summary>
    /// Width over height below 1.6: 1024x768 (1.33) returns true and 1920x1080 (1.78) returns
    /// false. Any portrait size is below 1 and so always returns true.
    /// </summary>
    public static bool IsSDScreenRatio()
    {
        return GetScreenRatio() < 1.6f;
    }

    /// <summary>
    /// Each flag is reset to false before lookup, so reapplying config clears a device that was
    /// removed from a list. Matching is exact and case-sensitive against the whole deviceModel
    /// string, unlike the wildcard matching used for safe regions.
    /// </summary>
    public static void UpdateSettingsUsingConfig(GameConfig gameConfig)
    {
        string deviceName = SystemInfo.deviceModel;

        PandaDevice.IsLowPerformance = false;
        string lowPerfDevices = gameConfig.globalSettings.lowPerformanceDevices;
        int devIndex = System.Array.IndexOf(StringUtils.SplitByPipe(lowPerfDevices), deviceName);
        if (devIndex >= 0)
        {
            PandaDevice.IsLowPerformance = true;
        }

        PandaDevice.IsLowMemory = false;
        string lowMemoryDevices = gameConfig.globalSettings.lowMemoryDevices;
        int lowMemoryDevIndex = System.Array.IndexOf(StringUtils.SplitByPipe(lowMemoryDevices), deviceName);
        if (lowMemoryDevIndex >= 0)
        {
            PandaDevice.IsLowMemory = true;
        }
        
        // Devices whose text rendering needs destroys deferred (textBuggedDevices), matched the same way.
        PandaDevice.IsTextBuggedDevice = System.Array.IndexOf(StringUtils.SplitByPipe(gameConfig.globalSettings.textBuggedDevices), deviceName) >= 0;

        Logger.Info("Device Model: " + deviceName + "  IsLowPerformance=" + PandaDevice.IsLowPerformance
            + "  IsLowMemory=" + IsLowMemory);
    }

    public static bool IsLowPerformance = false;

    public static bool SafeRegions { get; private set; }
    public static float SafeRegionLeftOffset { get; private set; }
    public static float SafeRegionRightOffset { get; private set; }
    public static float SafeRegionTopOffset { get; private set; }
    public static float SafeRegionBottomOffset { get; private set; }
    public static float SafeRegionSideBarOffset { get; private set; }

    /// <summary>
    /// Nothing changes when the feature flag is off. Otherwise templates are tried in config order.
    /// Because SafeRegions is reassigned on each pass, it ends false when no template matches,
    /// while the offsets keep their earlier values.
    /// </summary>
    public static void SetSafeRegions(GameConfig config)
    {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.iPhoneNotch))
        {
            foreach (DeviceSafeRegionsTemplate safeRegionTemplate in config.gameConfigTo.deviceSafeRegions)
            {

                bool editorOverrideFlag = Application.isEditor && safeRegionTemplate.debugInEditor;
                // In the editor, a template marked debugInEditor matches whatever the device model
                // is.
                SafeRegions = editorOverrideFlag ||
                              IsSafeRegionDevice(safeRegionTemplate, SystemInfo.deviceModel);

                if (SafeRegions)
                {
                    SetRegionOffsets(safeRegionTemplate);
                    //use first region match.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Templates list device patterns separated by semicolons.
    /// </summary>
    private static bool IsSafeRegionDevice(DeviceSafeRegionsTemplate regionTemplate, string model)
    {
        string devices = regionTemplate.devices;

        var devicesNames = devices.Split(';');

        return MatchesDeviceExpression(model.ToLower(), devicesNames);
    }

    /// <summary>
    /// Case-insensitive and trimmed. Patterns shorter than 3 characters are ignored. A pattern like
    /// "*abc*" tests containment, "*abc" tests the suffix, "abc*" tests the prefix, and anything
    /// else must equal the whole model. For example, "iphone1*" matches "iphone10,3". The first
    /// pattern that matches returns true.
    /// </summary>
    public static bool MatchesDeviceExpression(string model, ICollection<string> deviceExpressions)
    {
        var device = model.ToLower();

        foreach (var deviceExpression in deviceExpressions)
        {
            if (deviceExpression == null)
                continue;

            string deviceMatch = deviceExpression.Trim().ToLower();
            if (deviceMatch.Length < 3) continue;

            if (deviceMatch[0] == '*')
            {
                if (deviceMatch[deviceMatch.Length - 1] == '*')
                {
                    // For "*x*" to be used, the middle text must be at least two characters long.
                    if (deviceMatch.Length > 3)
                    {
                        var containing = deviceMatch.Substring(1, deviceMatch.Length - 2);
                        if (device.Contains(containing))
                            return true;
                    }
                }
                else
                {
                    if (device.EndsWith(deviceMatch.Substring(1)))
                        return true;
                }
            }
            else if (deviceMatch[deviceMatch.Length - 1] == '*')
            {
                if (device.StartsWith(deviceMatch.Substring(0, deviceMatch.Length - 1)))
                    return true;
            }
            else if (device == deviceMatch)
            {
                return true;
            }
        }

        return false;
    }

    private static void SetRegionOffsets(DeviceSafeRegionsTemplate regionTemplate)
    {
        var leftOffset = regionTemplate.leftOffset;
        var rightOffset = regionTemplate.rightOffset;
        var topOffset = regionTemplate.topOffset;
        var bottomOffset = regionTemplate.bottomOffset;

        var sideBarOffset = regionTemplate.sideBarOffset;

        SafeRegionLeftOffset = leftOffset;
        SafeRegionRightOffset = rightOffset;
        SafeRegionTopOffset = topOffset;
        SafeRegionBottomOffset = bottomOffset;

        SafeRegionSideBarOffset = sideBarOffset;
    }

}
