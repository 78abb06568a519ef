using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZENDEVIA.ServerApp
{
    /// <summary>The server program: starts the server, serves until Ctrl+C or SIGTERM, stops it.</summary>
    public static class Program
    {
        public static void Main()
        {
            ServerHost.Start();
            using ManualResetEventSlim stop = new ManualResetEventSlim();
            Action<PosixSignalContext> onSignal = c => { c.Cancel = true; stop.Set(); };
            using PosixSignalRegistration sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal);
            using PosixSignalRegistration sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal);
            Console.WriteLine("ZENDEVIA server: http://127.0.0.1:" + VCLib.Server.ServerSettings.Port + "/process");
            stop.Wait();
            ServerHost.Stop();
        }
    }
}
