using System;
using System.Linq;
using App.VersionTracking;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Communication;
using Xunit;
using ZENDEVIA.ServerApp;

namespace Server.Tests.Handlers
{
    /// <summary>The server's own processes (numbers, settings, time, version) and its version holder and message service.</summary>
    [Collection("Server")]
    public class ServerProcessTests
    {
        private readonly ServerFixture server;

        public ServerProcessTests(ServerFixture server)
        {
            this.server = server;
        }

        private T Holder<T>() => ServerHost.GetStarter().Container.Instances.OfType<T>().Single();

        [Fact]
        public void NumbersComeFromTheDatabaseFunctionAndIncrease()
        {
            Process Next(object count) => ServerHostTests.Named("GenerateNumberProcess", ("EntityID", 7), ("NumberName", "ORDER"), ("Count", count));
            // With no Count the call returns first. Count 0 returns first + 1. Count 2 also
            // returns first + 1 but takes first + 2 as well, so the next call returns first + 3.
            int first = Convert.ToInt32(server.Run(ServerHostTests.Named("GenerateNumberProcess", ("EntityID", 7), ("NumberName", "ORDER"))).Value);
            Assert.Equal(first + 1, Convert.ToInt32(server.Run(Next(0)).Value));
            Assert.Equal(first + 1, Convert.ToInt32(server.Run(Next(2)).Value));
            Assert.Equal(first + 3, Convert.ToInt32(server.Run(Next(0)).Value));
            // A negative count fails inside the database function, and its error names
            // sp_GenerateNumber.
            Assert.Contains("sp_GenerateNumber", server.Run(Next(-1)).Errors.Single());
        }

        [Fact]
        public void SettingsServerTimeAndVersionComeBack()
        {
            Assert.Equal(server.Port.ToString(), server.Run(new Process("ServerConfigurationProcess", "ServerPort")).Value);
            DateTime now = Convert.ToDateTime(server.Run(new Process("ServerConfigurationProcess", "GetDateTime")).Value);
            Assert.InRange(now, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            // The expected version is the server assembly's major number followed by ".1".
            Assert.Equal(typeof(ServerHost).Assembly.GetName().Version.Major + ".1", server.Run(new Process("GetServerVersion")).Value);
            Assert.Empty(server.Run(new Process("BLANK_PROCESS")).Errors);
        }
    }
}
