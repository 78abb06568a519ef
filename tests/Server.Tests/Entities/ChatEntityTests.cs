using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;
using Xunit;

namespace Server.Tests.Entities
{
    /// <summary>The 010 chat entity classes as App.Registration.TypeRegistrar registers them, and 010's helpers.</summary>
    public class ChatEntityTests
    {
        static ChatEntityTests()
        {
            App.Registration.TypeRegistrar.RegisterTypes(new ManagerEntity());
        }

        private class Executor : IDataController, IProcessExecutor
        {
            public readonly List<Process> Processes = new List<Process>();
            public IProcessExecutor GetLexem(Process process) => this;
            public object Execute(Process process) { Processes.Add(process); return 7; }
        }

        [Fact]
        public void TheHelpersRunTheirProcessesThroughTheDataController()
        {
            var executor = new Executor();
            DB.Controller = executor;
            try
            {
                Assert.Equal(7, ChatPackets.ChatPacketBuilder.ExecuteChatProcess("GetUsersProcess", "data"));
                Assert.Equal(7, NumberGeneration.NumberGenerator.GenerateNumber(3, "DocNumber"));
                Assert.Equal(7, ServerConfiguration.ServerConfigurationReader.ReadConfiguration("GetDateTime"));
            }
            finally { DB.Controller = null; }
            Assert.Equal(new[] { "ChatProcess", "GenerateNumberProcess", "ServerConfigurationProcess" }, executor.Processes.Select(p => p.ProcessDefinitionName));
            Assert.Equal(new object[] { "GetUsersProcess", "data" }, new[] { executor.Processes[0]["PacketType"], executor.Processes[0].Value });
            Assert.Equal(new object[] { 3, "DocNumber" }, new[] { executor.Processes[1]["EntityID"], executor.Processes[1]["NumberName"] });
            Assert.Equal("GetDateTime", executor.Processes[2].Value);
            Process chatEvent = ChatEvents.ChatEventBuilder.BuildChatEvent("MessageStatusChange", "m");
            Assert.Equal(new object[] { "CHAT_EVENT", "MessageStatusChange", "m" }, new[] { chatEvent.ProcessDefinitionName, chatEvent["EventType"], chatEvent.Value });
        }
    }
}
