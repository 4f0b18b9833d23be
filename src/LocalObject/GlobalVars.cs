/*
 * Resolves the web API base URL. Machines listed in DeveloperMachineNames get localhost, matched
 * exactly and case-sensitively. The LOGCLIENT_WEBAPIURL environment variable overrides both
 * choices when it is set.
 */
namespace Dalveria.LogClientApp.LocalObject
{
    public static class GlobalVars
    {
        public const string DeveloperMachineNames = "ZZ-DESKTOP,DEVELOPER-PC,TESTERx";
        public static string GetWebApiUrl()
        {
            string webApiUrl = "https://api.logservice.example/";
            if (DeveloperMachineNames.Split(',').ToList().Contains(Environment.MachineName))
            {
                webApiUrl = "https://localhost:7103/";
            }
            return Environment.GetEnvironmentVariable("LOGCLIENT_WEBAPIURL") ?? webApiUrl;
        }
    }
}
