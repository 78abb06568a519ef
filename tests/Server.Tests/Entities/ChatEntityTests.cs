using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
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
        public void EveryRegisteredDataNameCreatesItsClassAndItsAccessorsReachItsFields()
        {
            OrgEntityTests.CheckRegisteredClasses("IxbeVel.", 8);
        }

        [Fact]
        public void ChatIdsAreGuidKeys()
        {
            Guid id = Guid.NewGuid();
            var group = (global::Chat.Groups.ChatGroup)ObjectDefinition.Get("IxbeVel.CHAT_GROUP").CreateRecord(null, id.ToString());
            Assert.Equal(id, group.ChatGroupId().Value);
            Assert.Equal(id, ((global::Chat.Messages.ChatMessage)ObjectDefinition.Get("IxbeVel.CHAT_TEXT_MESSAGE").CreateRecord(null, id)).ChatMessageId().Value);
            Assert.IsType<Guid>(new global::Chat.GroupUsers.ChatGroupUser().ChatGroupUserId().Value);
        }

        [Fact]
        public void UserPairsAreEqualByTheirUsers()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var times = new Dictionary<UserRelations.UserPair, DateTime> { { new UserRelations.UserPair(a, b), DateTime.Today } };
            Assert.True(times.ContainsKey(new UserRelations.UserPair(a, b)));
            Assert.False(times.ContainsKey(new UserRelations.UserPair(b, a)));
        }

        [Fact]
        public void AChatUserShowsItsNameAndStatus()
        {
            var user = new ChatUsers.ChatUser { Name = "Анна" };
            Assert.Equal("Не в сети", user.GetStatusText());
            user.IsOnline = true;
            Assert.Equal("В сети", user.GetStatusText());
            Assert.Equal("Анна", user.ToString());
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

        [Fact]
        public void AMessageRoundTripsThroughTheWireForm()
        {
            var message = new ChatDataMessages.ChatDataMessage();
            message.MessageTime().Value = new DateTime(2024, 5, 6, 7, 8, 9);
            message.SetUserFrom((User)OrgEntityTests.Stored(typeof(User)));
            var file = new ChatFiles.ChatFile();
            file.DataMessage = message;
            message.AttachedFile = file;
            var copy = new App.Chat.UserMessage.ChatUserMessage();
            copy.GetStatus().Value = 1L;
            copy.SetChatMessage(message);
            message.ChatUserMessages().Add(copy);

            var back = Assert.IsType<ChatDataMessages.ChatDataMessage>(JsonConvert.DeserializeObject<DataRecord>(JsonConvert.SerializeObject(message)));
            Assert.Equal(message.ChatMessageId().Value, back.ChatMessageId().Value);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), back.MessageTime().Value);
            Assert.Equal(message.UserFrom().Key, back.UserFrom().Key);
            Assert.Same(back, back.AttachedFile.DataMessage);
            var backCopy = Assert.IsType<App.Chat.UserMessage.ChatUserMessage>(back.ChatUserMessages().Single());
            Assert.Equal(1L, backCopy.GetStatus().Value);
            Assert.Same(back, backCopy.GetChatMessage());
        }
    }
}
