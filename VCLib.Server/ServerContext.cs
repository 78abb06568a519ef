using System;

namespace VCLib.Server
{
    /// <summary>The server's view of its threads: a thread of its own is marked active while it does a piece of server work.</summary>
    public static class ServerContext
    {
        [ThreadStatic]
        private static bool threadActive;

        public static bool IsThreadActive => threadActive;

        public static void SetThreadActive(bool active)
        {
            threadActive = active;
        }
    }
}
