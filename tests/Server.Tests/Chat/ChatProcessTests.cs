using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using App.Enums;
using ChatFilters;
using ChatHistories;
using ChatMessages;
using ChatUsers;
using IxbeVel.Module;
using ModuleFeatures;
using ModuleHosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ProcessFramework;
using Server.Tests.ServerTests;
using VCLib;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;
using Xunit;

namespace Server.Tests.ChatTests
{
    /// <summary>011's IxbeVel module on the running server: the chat packets between the two seed users, the entity export, its features.</summary>
    [Collection("Server")]
    public class ChatProcessTests
    {
        /// <summary>
        /// These are the ids of the two seed users.
        /// </summary>
        private static readonly Guid Admin = new Guid("a0000000-0000-0000-0000-000000000001"), Doctor = new Guid("a0000000-0000-0000-0000-000000000002");
        // the chat's values travel with their type (the client's ChatPacketBuilder processes carry its message classes)
        private static readonly JsonSerializerSettings Typed = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
        private readonly ServerFixture server;

        public ChatProcessTests(ServerFixture server)
        {
            this.server = server;
        }

        private JToken Chat(string packet, object data, Guid user)
        {
            Process process = ChatPackets.ChatPacketBuilder.BuildChatProcess(packet, data);
            // The user given as the session parameter is the one the server treats as making the
            // request.
            process[RequestSession.Parameter] = user;
            ProcessOutput output = server.Run(process, Typed);
            Assert.Empty(output.Errors);
            return (JToken)output.Value;
        }

        /// <summary>
        /// New messages come grouped by sender, and this keeps those from the administrator.
        /// </summary>
        private List<ChatMessage> NewFromAdmin() => Chat("GetNewMessagesInfoProcess", null, Doctor).ToObject<List<ChatHistory>>().Single(h => h.SenderId == Admin).Messages;
        private List<ChatMessage> History(Guid user, Guid other, int page, int size) => Chat("GetMessagesProcess", new ChatFilter { OtherUserId = other, Page = page, PageSize = size }, user).ToObject<List<ChatMessage>>();

        [Fact]
        public void MessagesBetweenTwoUsersAreStoredDeliveredInOrderAndNewUntilRead()
        {
            ChatUser me = Chat("InitChatProcess", null, Admin).ToObject<ChatUser>();
            Assert.Equal(("Администратор", Admin, true), (me.Name, me.Id, me.IsOnline));
            ChatMessage first = Chat("SendMessageProcess", new ChatMessage { RecipientId = Doctor, Text = "Здравствуйте" }, Admin).ToObject<ChatMessage>();
            ChatMessage second = Chat("SendMessageProcess", new ChatMessage { RecipientId = Doctor, Text = "Приём в 10:00" }, Admin).ToObject<ChatMessage>();
            // A message that has only just been sent has no status yet.
            Assert.Equal((Admin, Doctor, StateKind.None, "Иванова Мария Петровна"), (second.SenderId, second.RecipientId, second.Status, second.Recipient.Name));

            List<ChatUser> users = Chat("GetUsersProcess", null, Doctor).ToObject<List<ChatUser>>();
            // The list of users leaves out the one who asks for it.
            Assert.DoesNotContain(users, u => u.Id == Doctor);
            // The sender's LastSeen is the time of his latest message.
            Assert.Equal(("Администратор", second.SentAt), users.Where(u => u.Id == Admin).Select(u => (u.Name, u.LastSeen.Value)).Single());

            // delivered (received) to the doctor in order, and still new until read; not in the history before
            Assert.Equal(new[] { "Здравствуйте", "Приём в 10:00" }, NewFromAdmin().Select(m => m.Text));
            Assert.All(NewFromAdmin(), m => Assert.Equal((StateKind.Active, "Администратор", "Иванова Мария Петровна"), (m.Status, m.Sender.Name, m.Recipient.Name)));
            Assert.Empty(History(Doctor, Admin, 0, 10));

            // Status Closed marks a message read. It leaves the new ones and enters the reader's
            // history.
            Chat("MessageReadProcess", new ChatMessage { Id = first.Id, SenderId = Admin, Status = StateKind.Closed }, Doctor);
            Assert.Equal(new[] { second.Id }, NewFromAdmin().Select(m => m.Id));
            Assert.Equal(new[] { (first.Id, "Администратор", "Иванова Мария Петровна") }, History(Doctor, Admin, 0, 10).Select(m => (m.Id, m.Sender.Name, m.Recipient.Name)));
            // the sender's history: all he sent, the latest first, by pages
            Assert.Equal(new[] { second.Id, first.Id }, History(Admin, Doctor, 0, 10).Select(m => m.Id));
            // Pages count from zero: page 1 of size 1 holds the second newest message.
            Assert.Equal(new[] { first.Id }, History(Admin, Doctor, 1, 1).Select(m => m.Id));

            ChatMessage third = Chat("SendMessageProcess", new ChatMessage { RecipientId = Doctor, Text = "Жду" }, Admin).ToObject<ChatMessage>();
            Chat("MessageReceiveProcess", new ChatMessage { Id = third.Id, SenderId = Admin, Status = StateKind.Active }, Doctor);
            Process query = new Process("Query");
            query["DataName"] = "IxbeVel.CHAT_USER_MESSAGE";
            query["Condition"] = new Dictionary<string, object> { ["ChatUserMessageID"] = third.Id };
            // The delivered status is read back from the table as a long.
            Assert.Equal(1L, server.Run(query).Entities.Single()["Status"].Value);
        }

        [Fact]
        public void ExportWritesTheSelectedRecordsOfAnEntityAndOfOneDerivedFromIt()
        {
            List<DataRecord> messages = new[] { "A", "B", "C" }.Select(text =>
            {
                var m = new App.Chat.TextMessage.ChatTextMessage();
                m.GetMessageText().Value = text;
                m.MessageTime().Value = new DateTime(2025, 3, 1, 9, 30, 0);
                // The users are referenced by key only; they are not created.
                m.SetUserFrom((User)ObjectDefinition.Get(typeof(User)).CreateRecord(null, Admin));
                m.SetUserTo((User)ObjectDefinition.Get(typeof(User)).CreateRecord(null, Doctor));
                Assert.Empty(server.Run(new Process("Save", m)).Errors);
                return (DataRecord)m;
            }).ToList();

            ProcessOutput output = server.Run(new Process("EntityDataExportProcess", new List<DataRecord> { messages[0], messages[2] }));
            Assert.Empty(output.Errors);
            XElement load = XDocument.Load(new MemoryStream(Convert.FromBase64String((string)output.Value))).Root;
            Assert.Equal("EntityDataLoad", load.Name);
            Assert.Equal(new[] { "A", "C" }, load.Elements().Select(e => (string)e.Attribute("MessageText")).OrderBy(t => t));
            Assert.All(load.Elements(), e =>
            {
                Assert.Equal("IxbeVel.CHAT_TEXT_MESSAGE", e.Name);
                // Users are written by name, and the time as its date alone, with no separators
                // and no time of day.
                Assert.Equal(("20250301", "Администратор", "Иванова Мария Петровна"), ((string)e.Attribute("MessageTime"), (string)e.Attribute("UserFrom"), (string)e.Attribute("UserTo")));
                // A link that has no value gets no attribute.
                Assert.Null(e.Attribute("ChatGroup"));
            });

            // records of an entity and of one derived from it: each with its own and its inherited fields once
            DataRecord activity = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY", ("Name", "Экспорт")));
            DataRecord value = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE", ("Activity", activity), ("Value", 3m)));
            DataRecord plan = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE_PLAN", ("Activity", activity), ("Value", 7m), ("PlanDate", new DateTime(2026, 3, 1))));
            output = server.Run(new Process("EntityDataExportProcess", new List<DataRecord> { value, plan }));
            Assert.Empty(output.Errors);
            load = XDocument.Load(new MemoryStream(Convert.FromBase64String((string)output.Value))).Root;
            // A missing PlanDate reads as null, so the value record ends in a bare colon. Ordinal
            // sorting keeps this order fixed.
            Assert.Equal(new[] { "ZENDEVIA.ACTIVITY_VALUE:3:", "ZENDEVIA.ACTIVITY_VALUE_PLAN:7:20260301" },
                load.Elements().Select(e => e.Name + ":" + (string)e.Attribute("Value") + ":" + (string)e.Attribute("PlanDate")).OrderBy(t => t, StringComparer.Ordinal));
        }

        [Fact]
        public void TheServerStartsTheModuleAndAFeatureLeftOffKeepsItsProcessUnregistered()
        {
            Assert.Contains(ZENDEVIA.ServerApp.ServerHost.GetStarter().Container.Instances, h => h is ChatProcesses.ChatProcessHandler);
            Assert.Equal(30000, IxbeVel.Server.Configuration.MessageTimeout);
            // Each feature is tried alone: its own process is handled, and the other's is unknown.
            foreach ((ModuleFeature features, string on, string off) in new[] { (ModuleFeature.Chat, "ChatProcess", "EntityDataExportProcess"), (ModuleFeature.EntityExport, "EntityDataExportProcess", "ChatProcess") })
            {
                // A fresh starter each time keeps one pass's registrations out of the next.
                ModuleStarter starter = new ModuleStarter(false);
                Library.AddModule(starter, new ServerStarter(starter));
                Library.AddModule(starter, new IxbeVelModule(starter, features));
                Library.StartModules(starter);
                Assert.Contains(starter.Container.Instances.OfType<ProcessHandlerBase>(), h => h.Handles(on, null));
                Assert.Equal("Неизвестный процесс: " + off, starter.Container.Resolve<IProcessingObject>().Execute(new Process(off)).Errors.Single());
            }
        }
    }
}
