/*
 * Reports whether any assembly in the current application domain has a full name starting with
 * nunit.framework, ignoring case. It scans once and caches the answer.
 */
using System.Reflection;
using UnityEngine;

// Detects whether the NUnit framework is loaded in the current application domain
internal static class NUnitTestDetector
{
    private static bool haveChecked = false;
    private static bool runningFromNUnit = false;

    public static bool IsRunningFromNunit
    {
        get
        {
            if (!haveChecked)
            {
                // The flag is set before the scan, so later calls return the cached answer even if
                // NUnit assemblies load afterwards.
                haveChecked = true;

                Assembly[] allAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly assembly in allAssemblies)
                {
                    if (assembly.FullName.ToLowerInvariant().StartsWith("nunit.framework"))
                    {
                        runningFromNUnit = true;
                        break;
                    }
                }
            }

            return runningFromNUnit;
        }
    }
}
