/*
 * Runs a parameterless "GetServerVersion" process through Process.ExecuteInProxy with its lexem
 * and returns the result cast to string.
 */
using VCLib.Common;

namespace ServerVersion
{
    public static class ServerVersionProvider
    {
        public static string GetServerVersion()
        {
            Process processObj = new Process("GetServerVersion");

            return (string)
                Process.ExecuteInProxy(DB.Controller.GetLexem(processObj), processObj);
        }
    }
}
