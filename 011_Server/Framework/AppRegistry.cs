using System;
using System.Collections.Generic;
using System.Data;
using App.Chat.UserMessage;
using ChatProcesses;
using ChatUsers;
using HolderRegistration;
using IxbeVel;
using ModuleFramework;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;
using ChatMessageData = ChatMessages.ChatMessage;

namespace AppRegistry
{
    // The IxbeVel module's registry calls and the chat handler's holder calls: each stands for the call it forwards to.

    public static class ModuleRegistry
    {
        /// <summary>Registers the module's entities: the chat entities (010's registrar).</summary>
        public static void Register(SystemContainer container) => App.Registration.TypeRegistrar.RegisterTypes(container.Entities);
    }

    public static class ProcessRegistry
    {
        /// <summary>Registers the process holder under its key, unless it is disabled.</summary>
        public static void Register(SystemContainer container, HolderKey key, Type type, ProcessFlag flag)
        {
            if (flag != ProcessFlag.Disabled)
                container.Holders.Add(key, type);
        }
    }

    public static class ModuleRefFactory
    {
        public static string Create(ModuleBase module) => module.Prefix;
    }

    public static class TypeRegistry
    {
        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }

    public static class SlotHolder001
    {
        public static Guid fc8eb63c956f74ed390459819762b4cfd(ChatMessageData message) => message.Id;
        public static Guid fd15b0a1a9cfb4bbda158dcc6f07fdeae(ChatMessageData message) => message.SenderId;
    }

    public static class SlotHolder002
    {
        public static long f3d597e45c1b4475c8d60584882ccc409(IntegerValue field) => Convert.ToInt64(field.Value);
    }

    public static class SlotHolder004
    {
        public static Guid f01b1585d458a4c35bfe3323b7c52e270(IdField field) => (Guid)field.Value;
    }

    public static class SlotHolder008
    {
        public static ChatMessageData f22bcc75286c745b094a8f1444b5dfa66(ChatProcessHandler handler, ChatUserMessage message) => handler.ToChatMessage(message);
    }

    public static class SlotHolder010
    {
        public static void f1b24968a0f7946bbaa2866950e758210(UserRegistration registration) => registration.Connect();
    }

    public static class SlotHolder011
    {
        public static void f1491f45b35e4457e880b23061f462e9d(ProcessInfo info, ParameterSet path) => info.Nodes.Add(path);
    }

    public static class SlotHolder013
    {
        public static IDataReader fa0aebd5a9ecf4abb9eea1f54bd416311(QueryCommand command) => command.ExecuteReader();
    }

    public static class SlotHolder014
    {
        public static DateTime f9fce6eee73b3477dba3716cc95b5f916() => DateTime.Now;
    }

    public static class SlotHolder016
    {
        public static object f8bf2c44e3008473c9f01842fccc29b2a(Process process) => process.Value;
    }

    public static class SlotHolder018
    {
        public static Chat.Messages.ChatMessage f7252548113824321a77f320abe31e405(ChatUserMessage message) => message.GetChatMessage();
    }

    public static class SlotHolder019
    {
        public static void f7f7eb93c273948939697e474f8cff801(ChatUser user, bool online) => user.IsOnline = online;
    }

    public static class SlotHolder020
    {
        public static void fa74cd07b1b3a4a68b9a73c3ebbdda6a8(ParameterSet path, int level) => path.Level = level;
    }

    public static class SlotHolder021
    {
        public static void fd83d396aea0e45e78a68251c07c445dd(DataRecord record) => EntityStore.Save(record);
    }

    public static class SlotHolder022
    {
        public static string f4e028970450f4a1b98ff63267f5fbbbd(Process process) => process.ProcessDefinitionName;
    }

    public static class SlotHolder023
    {
        public static void f2299acfd30ce4f59b8575babd47282ee(ChatUser user, string name) => user.Name = name;
    }

    public static class SlotHolder025
    {
        public static void f0ce3097ce6f74ba98c4804ca4fba7bff(QueryCondition condition, QueryNode node) => condition.Add(node);
    }

    public static class SlotHolder029
    {
        public static IdField f16cbd6d1b04a4bf88408db8214718ccb(User user) => user.UsersId;
    }

    public static class SlotHolder031
    {
        public static IdField fb6703132ee614ef7b532c5906e567fd1(SessionContext session) => ((User)session.User).UsersId;
    }

    public static class SlotHolder032
    {
        public static void f81e1f04e211d47e7a9a477a8c9b03f80(TableCondition query, QueryNode node) => query.GroupBy.Add(node);
    }

    public static class SlotHolder037
    {
        public static DataRecord fee807137949e409d99d4ea94b8458817(SessionContext session) => session.User;
    }

    public static class SlotHolder038
    {
        public static User f0dcde440a8ac43a6939a82770a362e34(Chat.Messages.ChatMessage message) => message.UserFrom();
    }

    public static class SlotHolder039
    {
        public static bool f9b13db0dd1c14e3394bff3d7b37e8206(DateTime a, DateTime b) => a < b;
    }

    public static class SlotHolder043
    {
        public static void f9d2d8e99851d44ca829c533b51c59018(CodeTypeId query, ProcessInfo info) => query.AttachProcess(info);
    }

    public static class SlotHolder044
    {
        public static void feef0ea0c85b945ea80f57c759890f771(ProcessOutput output, Process process, object value) => output.SetResult(process, value);
    }

    public static class SlotHolder046
    {
        public static object f1cd12722c52f4084b9d38bae1ff431d7(FieldValue field) => field.Value;
    }

    public static class SlotHolder047
    {
        public static void f5514cd18681c47bdb2a2326963121de9(ChatProcessHandler handler, Process notification) => handler.NotifyAllUsers(notification);
    }

    public static class SlotHolder048
    {
        public static void f3eec5b5aa318425fa23130172ffc909b(ChatProcessHandler handler) => handler.LoadMessageTimes();
    }

    public static class SlotHolder049
    {
        public static int fd1e4054ec7194a758ccd51b9c46f6729(IDataReader reader, object[] values) => reader.GetValues(values);
    }

    public static class SlotHolder050
    {
        public static SessionContext f15cfd3ab3185493dbc6f7ee37738dde2(ClientConnection connection) => connection.Session;
    }

    public static class SlotHolder051
    {
        public static IdField f31dd9f58e6cd480fa69770957386e780(User user) => user.UsersId;
    }

    public static class SlotHolder053
    {
        public static SessionContext fd13b862f226049c6976c98abc2733030() => SessionContext.Current;
    }

    public static class SlotHolder055
    {
        public static ChatUser f88f9e91337ac44cc9449d7788f367f71(ChatMessageData message) => message.Sender;
    }

    public static class SlotHolder056
    {
        public static Guid f45c8294142ad4deab66bdd54a57621c0(ChatUser user) => user.Id;
    }

    public static class SlotHolder058
    {
        public static Process f95533cc3145b4f0fbef5588bdcf2595f(string eventType, object data) => ChatEvents.ChatEventBuilder.BuildChatEvent(eventType, data);
    }

    public static class SlotHolder060
    {
        public static App.Enums.StateKind f20afc23f771e4fbf829a88610867a06a(ChatMessageData message) => message.Status;
    }

    public static class SlotHolder063
    {
        public static DateTimeValue f5470b921ec7946b783d5d7c8bc2c4253(ChatUserMessage message) => message.GetUpdateTime();
    }

    public static class SlotHolder064
    {
        public static void f6bcb73e0cf62431e9f22e2089d7bf97b(ClientConnection connection, Process notification) => connection.Send(notification);
    }

    public static class SlotHolder065
    {
        public static void fb9198a6a49ea486691862c9e27d64377(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.InitChat(process, output);
        public static void fc47e9a10171d41e399a6745b70ce7ea1(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.GetUsers(process, output);
        public static void f995f17fa773f45c2b7916e06f1ee14fa(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.GetNewMessagesInfo(process, output);
        public static void f00cd8aeecbdb43dcbca8329083441723(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.SendMessage(process, output);
        public static void f65cbdf8dd8ff4de688ce02c81896a8e5(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.ChangeMessageStatus(process, output);
        public static void f6ce7cbd0e0b64c42955ecd9443433989(ChatProcessHandler handler, Process process, ProcessOutput output) => handler.GetMessages(process, output);
    }

    public static class SlotHolder066
    {
        public static void f84c5f93413724a91a618e071dfa5d528(TableCondition query, QueryNode node, bool descending) => query.AddOrder(node, descending);
        public static void f84c5f93413724a91a618e071dfa5d528(CodeTypeId query, QueryNode node, bool descending) => query.AddOrder(node, descending);
    }

    public static class SlotHolder073
    {
        public static string fd1cc046b75954519b73ee792c8de673c(object value) => Convert.ToString(value);
    }

    public static class SlotHolder074
    {
        public static void ff1a18ce100c94c08b52828d70e3f86d2(VCLib.Common.Interface.IQueryViewer query, string dataName) => SessionManager.SetViewer(query, dataName);
    }

    public static class SlotHolder075
    {
        public static ClientConnection fd45c543247044053aef67034af04424d() => ClientConnections.Current;
    }

    public static class SlotHolder076
    {
        public static object fdda40f5b773943f2818d38e860ea515a(Process process, string name) => process[name];
        public static object f43e3bdc8c3bd40049278aa4423a9cb7e(Process process, string name) => process[name];
    }

    public static class SlotHolder079
    {
        public static bool f6933d5e0de5049459a4c0093257d8f56(Guid a, Guid b) => a != b;
        public static bool f363a6b850e6e42cfa8020d385cd97a2f(Guid a, Guid b) => a == b;
    }

    public static class SlotHolder082
    {
        public static Chat.Groups.ChatGroup fe6674eb14b0a4fa5819714edb1769ac5(Chat.Messages.ChatMessage message) => message.ChatGroup();
    }

    public static class SlotHolder085
    {
        public static object f91556c1efd0f462d98827a54e04f1bfa(FieldValue field) => field.Value;
    }

    public static class SlotHolder088
    {
        public static IEnumerable<ClientConnection> f07809e54af884d4eac66f1af2065b4e3(ConnectionKind kind) => ClientConnections.Get(kind);
    }

    public static class SlotHolder092
    {
        public static PropertyValue f37b164e576cc48e08520a83dea11e33f(User user) => user.FullName;
    }

    public static class SlotHolder095
    {
        public static void fa3b890dcc1194bf0a96ce6611b512530(DateTimeValue field, DateTime value) => field.Value = value;
    }

    public static class SlotHolder097
    {
        public static DataRecord f2310b4c070674786b42d811299e15946(string dataName, object key) => EntityStore.Load(ObjectDefinition.Get(dataName), key);
    }

    public static class SlotHolder100
    {
        public static object f453b577894c34c82a44221c4e689c26d(TableCondition query) => QueryExecutor.Rows(query);
    }

    public static class SlotHolder103
    {
        public static void f15a5096a136f480c9e8f48913dfe3893(IntegerValue field, long value) => field.Value = value;
    }

    public static class SlotHolder105
    {
        public static void fbd17bf0ed81a492e8789764ea546dc42(ChatUser user, DateTime? lastSeen) => user.LastSeen = lastSeen;
    }

    public static class SlotHolder106
    {
        public static bool fa6fcd3df717a4d3a81643c99467c1a52(string a, string b) => a == b;
    }

    public static class SlotHolder107
    {
        public static ItemList fff9432f504144738a501e067f06fab7a(CodeTypeId query) => query.Execute();
    }

    public static class SlotHolder109
    {
        public static IntegerValue f3fa3be5043df4fc6b88c2fe28ba5a345(ChatUserMessage message) => message.GetStatus();
    }

    public static class SlotHolder115
    {
        public static int fd09b409ae86a4629b991a62bd9257833(IDataReader reader) => reader.FieldCount;
    }

    public static class SlotHolder118
    {
        public static void f78efa44bc0374804bf2606efeaeb076c(NodeList list, QueryNode node) => list.Add(node);
    }

    public static class SlotHolder119
    {
        public static string f0b173911035f4bcfbe050c56509bcda0(UserRegistration registration) => registration.UserId;
    }

    public static class SlotHolder120
    {
        public static void f24a4f23481474a8d9f3bcfe7553b5957(TableCondition query, QueryNode node) => query.AddOrder(node, false);
        public static void f24a4f23481474a8d9f3bcfe7553b5957(CodeTypeId query, QueryNode node) => query.AddOrder(node, false);
    }

    public static class SlotHolder121
    {
        public static bool fb6627d714f7246abbefd7f1cccd51faa(IDataReader reader) => reader.Read();
    }

    public static class ProbeHolder
    {
        public static void f1f00b42b35d34235bf51984ababef520(ChatUser user, Guid id) => user.Id = id;
    }

    public static class AnchorHolder
    {
        public static IdField f8d8a2cd3fab54f08b04796a9669010af(Chat.Groups.ChatGroup group) => group.ChatGroupId();
    }
}
