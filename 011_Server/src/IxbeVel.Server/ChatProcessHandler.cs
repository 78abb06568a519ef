using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VCLib.Common;
using AppRegistry;

namespace ChatProcesses {
    public sealed partial class ChatProcessHandler : ProcessFramework.ProcessHandlerBase {
        private readonly System.Collections.Generic.Dictionary<UserRelations.UserPair, System.DateTime> messageTimes = new System.Collections.Generic.Dictionary<UserRelations.UserPair, System.DateTime>();

        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses() {
            var processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("ChatProcess", (string)null));
            return processes;
        }

        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            var processes = base.GetRegistrations();
            processes.Add(new Entries.ProcessDescriptor("REGISTER_USER", (string)null));
            processes.Add(new Entries.ProcessDescriptor("UNREGISTER_USER", (string)null));
            processes.Add(new Entries.ProcessDescriptor("REREGISTER_USER", (string)null));
            return processes;
        }

        internal void LoadMessageTimes() {
            var request = new TableCondition();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_MESSAGE");
            var result = new NodeList();
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, Chat.Messages.ChatMessage.UserFromColumn);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, new CoalesceNode(new NodeList(new QueryNode[] { 
                        Chat.Messages.ChatMessage.UserToColumn, 
                        Chat.Messages.ChatMessage.ChatGroupColumn
                    })));
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, new MaxNode((QueryNode)Chat.Messages.ChatMessage.MessageTimeColumn));
            request.Field = result;
            AppRegistry.SlotHolder032.f81e1f04e211d47e7a9a477a8c9b03f80(request, Chat.Messages.ChatMessage.UserFromColumn);
            AppRegistry.SlotHolder032.f81e1f04e211d47e7a9a477a8c9b03f80(request, new CoalesceNode(new NodeList(new QueryNode[] { 
                        Chat.Messages.ChatMessage.UserToColumn, 
                        Chat.Messages.ChatMessage.ChatGroupColumn
                    })));
            List<object[]> messages = (System.Collections.Generic.List<object[]>)AppRegistry.SlotHolder100.f453b577894c34c82a44221c4e689c26d(request);
            foreach(object[] row in messages) {
                var key = new UserRelations.UserPair((System.Guid)row[0], (System.Guid)row[1]);
                messageTimes.Add(key, (System.DateTime)row[2]);
            }
        }

        public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            string packetType = (string)AppRegistry.SlotHolder076.fdda40f5b773943f2818d38e860ea515a(process, "PacketType");
            switch(packetType) {
                case "InitChatProcess":
                    AppRegistry.SlotHolder065.fb9198a6a49ea486691862c9e27d64377(this, process, output);
                    break;
                case "GetUsersProcess":
                    AppRegistry.SlotHolder065.fc47e9a10171d41e399a6745b70ce7ea1(this, process, output);
                    break;
                case "GetNewMessagesInfoProcess":
                    AppRegistry.SlotHolder065.f995f17fa773f45c2b7916e06f1ee14fa(this, process, output);
                    break;
                case "SendMessageProcess":
                    AppRegistry.SlotHolder065.f00cd8aeecbdb43dcbca8329083441723(this, process, output);
                    break;
                case "MessageReceiveProcess":
                case "MessageReadProcess":
                    AppRegistry.SlotHolder065.f65cbdf8dd8ff4de688ce02c81896a8e5(this, process, output);
                    break;
                case "GetMessagesProcess":
                    AppRegistry.SlotHolder065.f6ce7cbd0e0b64c42955ecd9443433989(this, process, output);
                    break;
            }
        }

        internal void InitChat(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(messageTimes.Count == 0) {
                AppRegistry.SlotHolder048.f3eec5b5aa318425fa23130172ffc909b(this);
            }
            var user = (VCLib.Entities.User)(object)AppRegistry.SlotHolder037.fee807137949e409d99d4ea94b8458817(AppRegistry.SlotHolder053.fd13b862f226049c6976c98abc2733030());
            var userInfo = new ChatUsers.ChatUser();
            AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(user))));
            AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(user)));
            AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, userInfo);
        }

        internal void GetNewMessagesInfo(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var request = new CodeTypeId();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_USER_MESSAGE");
            var columns = new ProcessInfo((VCLib.Entities.FieldKey)App.Chat.UserMessage.ChatUserMessage.StatusName);
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserFromColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserToColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.ChatGroupColumn,
                        Chat.Groups.ChatGroup.NameColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        App.Chat.TextMessage.ChatTextMessage.MessageTextName
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.ChatFileIdKey
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.FileNameKey
                    }));
            AppRegistry.SlotHolder043.f9d2d8e99851d44ca829c533b51c59018(request, columns);
            var filter = new QueryCondition();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2), ConditionOperator.LessThan));
            ((IQueryRequest)request).Condition = filter;
            AppRegistry.SlotHolder120.f24a4f23481474a8d9f3bcfe7553b5957(request, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }));
            ItemList messages = AppRegistry.SlotHolder107.fff9432f504144738a501e067f06fab7a(request);
            var chats = new System.Collections.Generic.Dictionary<System.Guid, ChatHistories.ChatHistory>();
            foreach(VCLib.Entities.DataRecord row in messages) {
                var message = (App.Chat.UserMessage.ChatUserMessage)(object)row;
                System.Guid chatId = (object)AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message)) == null
                    ? (System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder051.f31dd9f58e6cd480fa69770957386e780(AppRegistry.SlotHolder038.f0dcde440a8ac43a6939a82770a362e34(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message))))
                    : AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.AnchorHolder.f8d8a2cd3fab54f08b04796a9669010af(AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message))));
                ChatHistories.ChatHistory chatInfo;
                if(!chats.TryGetValue(chatId, out chatInfo)) {
                    chatInfo = new ChatHistories.ChatHistory();
                    chatInfo.Messages = new System.Collections.Generic.List<ChatMessages.ChatMessage>();
                    if((object)AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message)) != null) {
                        chatInfo.RecipientId = new System.Nullable<System.Guid>(chatId);
                    } else {
                        chatInfo.SenderId = new System.Nullable<System.Guid>(chatId);
                    }
                    chats.Add(chatId, chatInfo);
                }
                if(AppRegistry.SlotHolder002.f3d597e45c1b4475c8d60584882ccc409(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(message)) == 0) {
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(message), 1);
                    AppRegistry.SlotHolder095.fa3b890dcc1194bf0a96ce6611b512530(AppRegistry.SlotHolder063.f5470b921ec7946b783d5d7c8bc2c4253(message), AppRegistry.SlotHolder014.f9fce6eee73b3477dba3716cc95b5f916());
                    AppRegistry.SlotHolder021.fd83d396aea0e45e78a68251c07c445dd(message);
                }
                chatInfo.Messages.Add(AppRegistry.SlotHolder008.f22bcc75286c745b094a8f1444b5dfa66(this, message));
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, chats.Values.ToList());
        }

        internal void GetUsers(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var lastMessageFilter = new QueryCondition(FilterOperation.Or);
            var sentFilter = new QueryCondition();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            var senderField = new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    });
            var userIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(userIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new ConstantNode((QueryNode)senderField, (QueryNode)userIdColumn));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(lastMessageFilter, sentFilter);
            var receivedFilter = new QueryCondition();
            VCLib.Entities.FieldKey recipientField = App.Chat.UserMessage.ChatUserMessage.UsersName;
            var receiverIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(receiverIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(receivedFilter, new ConstantNode((QueryNode)recipientField, (QueryNode)receiverIdColumn));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(receivedFilter, new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(lastMessageFilter, receivedFilter);
            var lastMessageRequest = new TableCondition("IxbeVel.CHAT_USER_MESSAGE", (QueryNode)lastMessageFilter);
            ((IQueryRequest)lastMessageRequest).Top = 1;
            lastMessageRequest.Field = App.Chat.UserMessage.ChatUserMessage.UpdateTimeName;
            AppRegistry.SlotHolder066.f84c5f93413724a91a618e071dfa5d528(lastMessageRequest, App.Chat.UserMessage.ChatUserMessage.UpdateTimeName, true);
            AppRegistry.SlotHolder120.f24a4f23481474a8d9f3bcfe7553b5957(lastMessageRequest, App.Chat.UserMessage.ChatUserMessage.ChatUserMessageIdName);
            var pinnedFilter = new QueryCondition();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(pinnedFilter, new ConstantNode((QueryNode)App.Chat.PinnedUser.ChatPinnedUser.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            VCLib.Entities.FieldKey pinnedUserField = App.Chat.PinnedUser.ChatPinnedUser.PinnedUserName;
            var pinnedUserIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(pinnedUserIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(pinnedFilter, new ConstantNode((QueryNode)pinnedUserField, (QueryNode)pinnedUserIdColumn));
            var pinnedRequest = new TableCondition("IxbeVel.CHAT_PINNED_USER", (QueryNode)pinnedFilter);
            ((IQueryRequest)pinnedRequest).Top = 1;
            pinnedRequest.Field = new BooleanConstant((object)true);
            var usersRequest = new TableCondition("VCLib.BASE_USERS", (QueryNode)null);
            var usersColumns = new NodeList();
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, UserNodes.Id);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, new ParameterSet(new QueryNode[] {
                        UserNodes.Link,
                        UserNameNodes.FullName
                    }));
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, lastMessageRequest);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, pinnedRequest);
            usersRequest.Field = usersColumns;
            var users = new System.Collections.Generic.List<ChatUsers.ChatUser>();
            System.Collections.Generic.List<System.Guid> onlineUserIds = AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(ConnectionKind.All)
                .Select(connection => (System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))))
                .ToList();
            System.Guid requesterId = AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb((VCLib.Entities.User)(object)AppRegistry.SlotHolder037.fee807137949e409d99d4ea94b8458817(AppRegistry.SlotHolder053.fd13b862f226049c6976c98abc2733030())));
            using(QueryCommand exportReader = new QueryCommand(usersRequest))
            using(IDataReader reader = AppRegistry.SlotHolder013.fa0aebd5a9ecf4abb9eea1f54bd416311(exportReader)) {
                while(AppRegistry.SlotHolder121.fb6627d714f7246abbefd7f1cccd51faa(reader)) {
                    var values = new object[AppRegistry.SlotHolder115.fd09b409ae86a4629b991a62bd9257833(reader)];
                    AppRegistry.SlotHolder049.fd1e4054ec7194a758ccd51b9c46f6729(reader, values);
                    System.Guid userId = (System.Guid)values[0];
                    System.DateTime? datetime = values[2] as System.Nullable<System.DateTime>;
                    if(AppRegistry.SlotHolder079.f6933d5e0de5049459a4c0093257d8f56(userId, requesterId)) {
                        System.DateTime lastTime;
                        var sentKey = new UserRelations.UserPair(requesterId, userId);
                        if(this.messageTimes.TryGetValue(sentKey, out lastTime)) {
                            datetime = new System.Nullable<System.DateTime>(lastTime);
                        }
                        var receivedKey = new UserRelations.UserPair(userId, requesterId);
                        if(messageTimes.TryGetValue(receivedKey, out lastTime)) {
                            if(!datetime.HasValue || AppRegistry.SlotHolder039.f9b13db0dd1c14e3394bff3d7b37e8206(datetime.Value, lastTime)) {
                                datetime = new System.Nullable<System.DateTime>(lastTime);
                            }
                        }
                        if((values[3] as System.Nullable<bool>).GetValueOrDefault()) {
                            datetime = new System.Nullable<System.DateTime>(System.DateTime.MaxValue);
                        }
                        var userInfo = new ChatUsers.ChatUser();
                        AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, (string)values[1]);
                        AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, userId);
                        AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, onlineUserIds.Contains(userId));
                        AppRegistry.SlotHolder105.fbd17bf0ed81a492e8789764ea546dc42(userInfo, datetime);
                        users.Add(userInfo);
                    }
                }
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, users);
        }

        internal void ChangeMessageStatus(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var message = (ChatMessages.ChatMessage)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
            var userMessage = (App.Chat.UserMessage.ChatUserMessage)(object)AppRegistry.SlotHolder097.f2310b4c070674786b42d811299e15946("IxbeVel.CHAT_USER_MESSAGE", (object)AppRegistry.SlotHolder001.fc8eb63c956f74ed390459819762b4cfd(message));
            bool changed = false;
            switch((App.Enums.StateKind)AppRegistry.SlotHolder060.f20afc23f771e4fbf829a88610867a06a(message)) {
                case App.Enums.StateKind.Active:
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(userMessage), 1);
                    changed = true;
                    break;
                case App.Enums.StateKind.Closed:
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(userMessage), 2);
                    changed = true;
                    break;
                default:
                    break;
            }
            if(changed) {
                AppRegistry.SlotHolder021.fd83d396aea0e45e78a68251c07c445dd(userMessage);
                System.Collections.Generic.IEnumerable<ClientConnection> connections = AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(ConnectionKind.All)
                    .Where(connection => AppRegistry.SlotHolder079.f363a6b850e6e42cfa8020d385cd97a2f((System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))), (object)AppRegistry.SlotHolder055.f88f9e91337ac44cc9449d7788f367f71(message) == (object)null ? 
                        AppRegistry.SlotHolder001.fd15b0a1a9cfb4bbda158dcc6f07fdeae(message) : 
                        AppRegistry.SlotHolder056.f45c8294142ad4deab66bdd54a57621c0(AppRegistry.SlotHolder055.f88f9e91337ac44cc9449d7788f367f71(message))));
                if(connections != null && System.Linq.Enumerable.Count(connections) > 0) {
                    foreach(ClientConnection connection in connections) {
                        var notification = AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("MessageStatusChange", message);
                        AppRegistry.SlotHolder064.f6bcb73e0cf62431e9f22e2089d7bf97b(connection, notification);
                    }
                }
            }
        }

        internal void GetMessages(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var pageRequest = (ChatFilters.ChatFilter)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
            var request = new CodeTypeId();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_USER_MESSAGE");
            var columns = new ProcessInfo((VCLib.Entities.FieldKey)App.Chat.UserMessage.ChatUserMessage.StatusName);
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserFromColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserToColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.ChatGroupColumn,
                        Chat.Groups.ChatGroup.NameColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        App.Chat.TextMessage.ChatTextMessage.MessageTextName
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.ChatFileIdKey
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.FileNameKey
                    }));
            AppRegistry.SlotHolder043.f9d2d8e99851d44ca829c533b51c59018(request, columns);
            var filter = new QueryCondition();
            var conversationFilter = new QueryCondition(FilterOperation.Or);
            var directionFilter = new QueryCondition();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new BooleanConstant((object)pageRequest.OtherUserId.Value)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(conversationFilter, directionFilter);
            directionFilter = new QueryCondition();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new BooleanConstant((object)pageRequest.OtherUserId.Value)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(conversationFilter, directionFilter);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, conversationFilter);
            ((IQueryRequest)request).Condition = filter;
            AppRegistry.SlotHolder066.f84c5f93413724a91a618e071dfa5d528(request, new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }), true);
            ((IQueryRequest)request).Top = pageRequest.PageSize;
            ((IQueryRequest)request).Skip = pageRequest.Page * pageRequest.PageSize;
            ItemList messages = AppRegistry.SlotHolder107.fff9432f504144738a501e067f06fab7a(request);
            var result = new System.Collections.Generic.List<ChatMessages.ChatMessage>();
            foreach(VCLib.Entities.DataRecord row in messages) {
                var message = (App.Chat.UserMessage.ChatUserMessage)(object)row;
                result.Add(AppRegistry.SlotHolder008.f22bcc75286c745b094a8f1444b5dfa66(this, message));
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, result);
        }

        public override void Execute(ProcessStatus stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(stage == ProcessStatus.Finished) {
                string processName = AppRegistry.SlotHolder022.f4e028970450f4a1b98ff63267f5fbbbd(process);
                if(AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "REGISTER_USER") || AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "REREGISTER_USER")) {
                    var registration = (UserRegistration)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
                    AppRegistry.SlotHolder010.f1b24968a0f7946bbaa2866950e758210(registration);
                    VCLib.Entities.User registeredUser = default(VCLib.Entities.User);
                    if(!(UsersHolder.Instance).TryGetValue(new System.Guid(AppRegistry.SlotHolder119.f0b173911035f4bcfbe050c56509bcda0(registration)), ref registeredUser)) {
                        return;
                    }
                    var userInfo = new ChatUsers.ChatUser();
                    AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(registeredUser))));
                    AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(registeredUser)));
                    AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
                    AppRegistry.SlotHolder047.f5514cd18681c47bdb2a2326963121de9(this, AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("UserRegister", userInfo));
                    return;
                }
                if(!AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "UNREGISTER_USER")) {
                    return;
                }
                if(AppRegistry.SlotHolder076.f43e3bdc8c3bd40049278aa4423a9cb7e(process, "FromCleanupThread") == null) {
                    var connection = AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process) as ClientConnection;
                    if((object)connection == null) {
                        connection = (ClientConnection)(object)AppRegistry.SlotHolder075.fd45c543247044053aef67034af04424d();
                    }
                    VCLib.Entities.User unregisteredUser = default(VCLib.Entities.User);
                    if((UsersHolder.Instance).TryGetValue((System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))), ref unregisteredUser)) {
                        var userInfo = new ChatUsers.ChatUser();
                        AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(unregisteredUser))));
                        AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(unregisteredUser)));
                        AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
                        AppRegistry.SlotHolder047.f5514cd18681c47bdb2a2326963121de9(this, AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("UserUnRegister", userInfo));
                    }
                }
            }
        }

        internal void NotifyAllUsers(VCLib.Common.Process notification) {
            foreach(ClientConnection connection in AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(ConnectionKind.All)) {
                AppRegistry.SlotHolder064.f6bcb73e0cf62431e9f22e2089d7bf97b(connection, notification);
            }
        }

        public ChatProcessHandler() { }
    }
}
