using System.Configuration;

namespace VCLib.Server
{
    public static partial class ServerSettings
    {
        /// <summary>The pause of the threads sending saved objects, in milliseconds (appSettings "SendObjectInterval", default 10 s).</summary>
        public static int GetSendObjectInterval() => int.TryParse(ConfigurationManager.AppSettings["SendObjectInterval"], out int ms) ? ms : 10000;
    }
}
