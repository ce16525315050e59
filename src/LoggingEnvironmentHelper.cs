using UnityEngine;
using com.torvinex.logging;
using com.torvinex.panda.proto;

public static class LoggingEnvironmentHelper
{
    public const string UnknownEnvironment = "Unknown";

    /// <summary>
    /// Get friendly environment name from host
    /// </summary>
    public static string GetEnvironmentFromHost(string host) {
        // A null or empty host gives "Unknown", and one exact host maps to "prod".
        string shortenedHost = UnknownEnvironment;
        if(!string.IsNullOrEmpty(host))
        {
            //Special Prod Case
            if(host == "siege-socket.example")
            {
                shortenedHost = "prod";
            }else{
                //take the part between the first and the second dash
                //For example "sp13-dev-fra-lb" will return "dev"
                string newHost = host;
                int firstDashIndex = newHost.IndexOf("-");
                // With no dash, IndexOf returns -1, so Substring(0) keeps the whole host.
                newHost = newHost.Substring(firstDashIndex+1);

                int secondDashIndex = newHost.IndexOf("-");
                if (secondDashIndex >= 0)
                {
                    newHost = newHost.Substring(0, secondDashIndex);
                }

                shortenedHost = newHost;
            }
        }
        return shortenedHost;
    }
}
