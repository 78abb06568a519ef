/*
 * Runs a "ServerConfigurationProcess" process built with the caller's action type through
 * Process.ExecuteInProxy and returns the result as an uncast object.
 */
using VCLib.Common;

namespace ServerConfiguration
{
    public static class ServerConfigurationProvider
    {
        public static object LoadConfiguration(string actionType)
        {
            Process processObj = new Process("ServerConfigurationProcess", actionType);

            return
                Process.ExecuteInProxy(DB.Controller.GetLexem(processObj), processObj);
        }
    }
}
