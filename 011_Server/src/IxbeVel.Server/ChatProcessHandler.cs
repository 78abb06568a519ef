/*
 * Serves the chat packets that arrive as processes: it lists chat users, returns new messages
 * grouped into conversations, pages through the history between two users, changes message status
 * and announces users who register or unregister. ExecuteProcess sends each packet to its handler
 * by its "PacketType" value, and Execute reacts to the registration processes once they reach the
 * Finished stage. The first InitChat fills the messageTimes cache, and GetUsers then reads it to
 * set each user's LastSeen. Notifications go out over the live ClientConnections, either to every
 * connection or only to the message sender's.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VCLib.Common;
using AppRegistry;
using VCLib.Entities;
using VCLib.Server;

namespace ChatProcesses {
    public sealed partial class ChatProcessHandler : ProcessFramework.ProcessHandlerBase {
        /// <summary>
        /// Cache of the latest message time for each sender and target pair, where the target is
        /// the recipient user or the chat group. LoadMessageTimes fills it and GetUsers reads it.
        /// Nothing in this class adds to it after that first load.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<UserRelations.UserPair, System.DateTime> messageTimes = new System.Collections.Generic.Dictionary<UserRelations.UserPair, System.DateTime>();

        /// <summary>
        /// Adds the single "ChatProcess" entry to the process list from the base handler, with a
        /// null second argument.
        /// </summary>
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses() {
            var processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("ChatProcess", (string)null));
            return processes;
        }

        /// <summary>
        /// Subscribes to the three user registration processes so that Execute is called for them.
        /// Execute acts only on REGISTER_USER, REREGISTER_USER and UNREGISTER_USER.
        /// </summary>
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            var processes = base.GetRegistrations();
            processes.Add(new Entries.ProcessDescriptor("REGISTER_USER", (string)null));
            processes.Add(new Entries.ProcessDescriptor("UNREGISTER_USER", (string)null));
            processes.Add(new Entries.ProcessDescriptor("REREGISTER_USER", (string)null));
            return processes;
        }

        /// <summary>
        /// Runs one grouped query over CHAT_MESSAGE and adds one cache entry per group. InitChat
        /// calls it only while the cache is empty, so a second full load never meets keys that are
        /// already present.
        /// </summary>
        internal void LoadMessageTimes() {
            var request = new TableCondition();
            SessionManager.SetViewer(request, "IxbeVel.CHAT_MESSAGE");
            var result = new NodeList();
            result.Add(Chat.Messages.ChatMessage.UserFromColumn);
            // The target column is UserTo when it is set and ChatGroup otherwise, so direct and
            // group messages share one key shape.
            result.Add(new CoalesceNode(new NodeList(new QueryNode[] { 
                        Chat.Messages.ChatMessage.UserToColumn, 
                        Chat.Messages.ChatMessage.ChatGroupColumn
                    })));
            result.Add(new MaxNode((QueryNode)Chat.Messages.ChatMessage.MessageTimeColumn));
            request.Field = result;
            // The GROUP BY uses the same sender and coalesced target as the select list. Each pair
            // then yields a single row, and MaxNode picks its latest MessageTime.
            request.GroupBy.Add(Chat.Messages.ChatMessage.UserFromColumn);
            request.GroupBy.Add(new CoalesceNode(new NodeList(new QueryNode[] { 
                        Chat.Messages.ChatMessage.UserToColumn, 
                        Chat.Messages.ChatMessage.ChatGroupColumn
                    })));
            // Each row is laid out as [sender id, recipient or group id, max time], in the order
            // the fields were added above.
            List<object[]> messages = (System.Collections.Generic.List<object[]>)QueryExecutor.Rows(request);
            foreach(object[] row in messages) {
                // The casts require a non-null coalesced target and a non-null max time. The pair
                // key is built in (from, to) order, and GetUsers looks it up in both directions.
                var key = new UserRelations.UserPair((System.Guid)row[0], (System.Guid)row[1]);
                messageTimes.Add(key, (System.DateTime)row[2]);
            }
        }

        /// <summary>
        /// Packet types that match no case fall through without setting any result.
        /// </summary>
        public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            string packetType = (string)process["PacketType"];
            switch(packetType) {
                case "InitChatProcess":
                    this.InitChat(process, output);
                    break;
                case "GetUsersProcess":
                    this.GetUsers(process, output);
                    break;
                case "GetNewMessagesInfoProcess":
                    this.GetNewMessagesInfo(process, output);
                    break;
                case "SendMessageProcess":
                    this.SendMessage(process, output);
                    break;
                // Both packets share one handler, and the new status comes from the message itself
                // rather than from the packet type.
                case "MessageReceiveProcess":
                case "MessageReadProcess":
                    this.ChangeMessageStatus(process, output);
                    break;
                case "GetMessagesProcess":
                    this.GetMessages(process, output);
                    break;
            }
        }

        /// <summary>
        /// The first InitChat after startup triggers the cache load, and later calls skip it
        /// because the cache is no longer empty. The reply describes the session's own user, always
        /// marked online.
        /// </summary>
        internal void InitChat(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(messageTimes.Count == 0) {
                this.LoadMessageTimes();
            }
            var user = (VCLib.Entities.User)(object)SessionContext.Current.User;
            var userInfo = new ChatUsers.ChatUser();
            userInfo.Name = Convert.ToString(user.FullName.Value);
            userInfo.Id = (Guid)user.UsersId.Value;
            userInfo.IsOnline = true;
            output.SetResult(process, userInfo);
        }

        /// <summary>
        /// Loads the session user's CHAT_USER_MESSAGE rows with status below 2 and groups them into
        /// one ChatHistory per conversation. Any row still at status 0 is raised to 1 and saved as
        /// it is returned.
        /// </summary>
        internal void GetNewMessagesInfo(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var request = new CodeTypeId();
            SessionManager.SetViewer(request, "IxbeVel.CHAT_USER_MESSAGE");
            // Besides Status, the nodes pull the sender, the recipient, the group name, the
            // message time and, by message type, either the text or the attached file id and name.
            // ToChatMessage reads these fields.
            var columns = new ProcessInfo((VCLib.Entities.FieldKey)App.Chat.UserMessage.ChatUserMessage.StatusName);
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserFromColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserToColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.ChatGroupColumn,
                        Chat.Groups.ChatGroup.NameColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }));
            // The TypeNameNode limits this path to text messages, so data messages give no value
            // here.
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        App.Chat.TextMessage.ChatTextMessage.MessageTextName
                    }));
            // The two data message paths follow AttachedFile to the file's id and name, which the
            // next node reads.
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.ChatFileIdKey
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.FileNameKey
                    }));
            // The condition has two parts: the row belongs to the session's user, and Status is
            // less than 2.
            request.AttachProcess(columns);
            var filter = new QueryCondition();
            filter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            // BooleanConstant is used here to wrap the number 2 as the comparison value.
            filter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2), ConditionOperator.LessThan));
            ((IQueryRequest)request).Condition = filter;
            // Messages are ordered by their message time, with the opposite direction flag to the
            // one GetMessages uses.
            request.AddOrder(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }), false);
            ItemList messages = request.Execute();
            // Conversations are keyed by group id for group messages and by sender id for direct
            // ones. For example, two direct messages from user A and one in group G give two
            // entries, A with two messages and G with one.
            var chats = new System.Collections.Generic.Dictionary<System.Guid, ChatHistories.ChatHistory>();
            foreach(VCLib.Entities.DataRecord row in messages) {
                var message = (App.Chat.UserMessage.ChatUserMessage)(object)row;
                System.Guid chatId = (object)message.GetChatMessage().ChatGroup() == null
                    ? (System.Guid)message.GetChatMessage().UserFrom().UsersId.Value
                    : (Guid)message.GetChatMessage().ChatGroup().ChatGroupId().Value;
                ChatHistories.ChatHistory chatInfo;
                if(!chats.TryGetValue(chatId, out chatInfo)) {
                    chatInfo = new ChatHistories.ChatHistory();
                    chatInfo.Messages = new System.Collections.Generic.List<ChatMessages.ChatMessage>();
                    // A group conversation records the group id as RecipientId. A direct
                    // conversation records the other user as SenderId.
                    if((object)message.GetChatMessage().ChatGroup() != null) {
                        chatInfo.RecipientId = new System.Nullable<System.Guid>(chatId);
                    } else {
                        chatInfo.SenderId = new System.Nullable<System.Guid>(chatId);
                    }
                    chats.Add(chatId, chatInfo);
                }
                // Status 0 is moved to 1 with a fresh update time and saved, so the same row is
                // not raised again on the next call. It is still returned, because the filter
                // allows status below 2.
                if(Convert.ToInt64(message.GetStatus().Value) == 0) {
                    message.GetStatus().Value = 1;
                    message.GetUpdateTime().Value = DateTime.Now;
                    EntityStore.Save(message);
                }
                // Messages are appended in query order, so each history keeps the sorted order.
                chatInfo.Messages.Add(this.ToChatMessage(message));
            }
            output.SetResult(process, chats.Values.ToList());
        }

        /// <summary>
        /// Lists every BASE_USERS row except the requester, with name, online flag and a LastSeen
        /// value. That value is built from a per-user subquery, the messageTimes cache and a pin
        /// flag, and a pinned user gets DateTime.MaxValue.
        /// </summary>
        internal void GetUsers(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            // The two OR branches cover both directions of messages between the requester and the
            // user in each row.
            var lastMessageFilter = new QueryCondition(FilterOperation.Or);
            // Sent branch: rows owned by the requester whose sender is the listed user, and only
            // those at status 2.
            var sentFilter = new QueryCondition();
            sentFilter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            var senderField = new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    });
            // This id column and the ones below get Level 1, which ties each subquery to the
            // BASE_USERS row being read.
            var userIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            userIdColumn.Level = 1;
            sentFilter.Add(new ConstantNode((QueryNode)senderField, (QueryNode)userIdColumn));
            sentFilter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2)));
            lastMessageFilter.Add(sentFilter);
            // Received branch: rows owned by the listed user whose sender is the requester, with
            // no status condition.
            var receivedFilter = new QueryCondition();
            VCLib.Entities.FieldKey recipientField = App.Chat.UserMessage.ChatUserMessage.UsersName;
            var receiverIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            receiverIdColumn.Level = 1;
            receivedFilter.Add(new ConstantNode((QueryNode)recipientField, (QueryNode)receiverIdColumn));
            receivedFilter.Add(new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            lastMessageFilter.Add(receivedFilter);
            // Top 1 keeps the value scalar, giving one UpdateTime per user. The message id order
            // breaks ties between equal times.
            var lastMessageRequest = new TableCondition("IxbeVel.CHAT_USER_MESSAGE", (QueryNode)lastMessageFilter);
            ((IQueryRequest)lastMessageRequest).Top = 1;
            lastMessageRequest.Field = App.Chat.UserMessage.ChatUserMessage.UpdateTimeName;
            lastMessageRequest.AddOrder(App.Chat.UserMessage.ChatUserMessage.UpdateTimeName, true);
            lastMessageRequest.AddOrder(App.Chat.UserMessage.ChatUserMessage.ChatUserMessageIdName, false);
            // Yields true when the requester has pinned the listed user, and no row otherwise,
            // which the reader sees as a non-bool value.
            var pinnedFilter = new QueryCondition();
            pinnedFilter.Add(new ConstantNode((QueryNode)App.Chat.PinnedUser.ChatPinnedUser.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            VCLib.Entities.FieldKey pinnedUserField = App.Chat.PinnedUser.ChatPinnedUser.PinnedUserName;
            var pinnedUserIdColumn = new ParameterSet((VCLib.Entities.FieldKey)UserNodes.Id);
            pinnedUserIdColumn.Level = 1;
            pinnedFilter.Add(new ConstantNode((QueryNode)pinnedUserField, (QueryNode)pinnedUserIdColumn));
            var pinnedRequest = new TableCondition("IxbeVel.CHAT_PINNED_USER", (QueryNode)pinnedFilter);
            ((IQueryRequest)pinnedRequest).Top = 1;
            pinnedRequest.Field = new BooleanConstant((object)true);
            // The result columns are [id, full name, last message time, pinned flag], and the
            // reader loop reads them by these positions.
            var usersRequest = new TableCondition("VCLib.BASE_USERS", (QueryNode)null);
            var usersColumns = new NodeList();
            usersColumns.Add(UserNodes.Id);
            usersColumns.Add(new ParameterSet(new QueryNode[] {
                        UserNodes.Link,
                        UserNameNodes.FullName
                    }));
            usersColumns.Add(lastMessageRequest);
            usersColumns.Add(pinnedRequest);
            usersRequest.Field = usersColumns;
            var users = new System.Collections.Generic.List<ChatUsers.ChatUser>();
            // Online means the user has at least one open connection, of any kind, at the time of
            // the call.
            System.Collections.Generic.List<System.Guid> onlineUserIds = ClientConnections.Get(ConnectionKind.All)
                .Select(connection => (System.Guid)((User)connection.Session.User).UsersId.Value)
                .ToList();
            System.Guid requesterId = (Guid)((VCLib.Entities.User)(object)SessionContext.Current.User).UsersId.Value;
            // Rows are streamed through an IDataReader, and the using blocks dispose the command
            // and the reader even if a cast throws.
            using(QueryCommand exportReader = new QueryCommand(usersRequest))
            using(IDataReader reader = exportReader.ExecuteReader()) {
                while(reader.Read()) {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    System.Guid userId = (System.Guid)values[0];
                    // A null from the subquery gives a null DateTime?, as the "as" cast does not
                    // throw.
                    System.DateTime? datetime = values[2] as System.Nullable<System.DateTime>;
                    // The requester is left out of their own list.
                    if(userId != requesterId) {
                        System.DateTime lastTime;
                        // A cached time for messages the requester sent replaces the subquery
                        // value outright. A cached time for messages received from this user is
                        // then used only if it is later. For example, subquery 09:00, sent 10:00
                        // and received 10:05 give 10:05.
                        var sentKey = new UserRelations.UserPair(requesterId, userId);
                        if(this.messageTimes.TryGetValue(sentKey, out lastTime)) {
                            datetime = new System.Nullable<System.DateTime>(lastTime);
                        }
                        var receivedKey = new UserRelations.UserPair(userId, requesterId);
                        if(messageTimes.TryGetValue(receivedKey, out lastTime)) {
                            if(!datetime.HasValue || datetime.Value < lastTime) {
                                datetime = new System.Nullable<System.DateTime>(lastTime);
                            }
                        }
                        // A pin overrides every time with DateTime.MaxValue, so pinned users sort
                        // after all others when sorted by LastSeen.
                        if((values[3] as System.Nullable<bool>).GetValueOrDefault()) {
                            datetime = new System.Nullable<System.DateTime>(System.DateTime.MaxValue);
                        }
                        var userInfo = new ChatUsers.ChatUser();
                        userInfo.Name = (string)values[1];
                        userInfo.Id = userId;
                        userInfo.IsOnline = onlineUserIds.Contains(userId);
                        userInfo.LastSeen = datetime;
                        users.Add(userInfo);
                    }
                }
            }
            output.SetResult(process, users);
        }

        /// <summary>
        /// Loads the CHAT_USER_MESSAGE row by the incoming message id and sets its status from the
        /// message's StateKind. Only Active (status 1) and Closed (status 2) cause a save and a
        /// notice to the sender. Any other StateKind changes nothing.
        /// </summary>
        internal void ChangeMessageStatus(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var message = (ChatMessages.ChatMessage)process.Value;
            var userMessage = (App.Chat.UserMessage.ChatUserMessage)(object)EntityStore.Load(ObjectDefinition.Get("IxbeVel.CHAT_USER_MESSAGE"), (object)message.Id);
            bool changed = false;
            switch((App.Enums.StateKind)message.Status) {
                case App.Enums.StateKind.Active:
                    userMessage.GetStatus().Value = 1;
                    changed = true;
                    break;
                case App.Enums.StateKind.Closed:
                    userMessage.GetStatus().Value = 2;
                    changed = true;
                    break;
                default:
                    break;
            }
            // The row is saved before any notice goes out, so a client that reloads after the
            // event reads the new status.
            if(changed) {
                EntityStore.Save(userMessage);
                // The sender id comes from message.Sender when it is present and from SenderId
                // otherwise. Every connection of that user, on any device, is selected.
                System.Collections.Generic.IEnumerable<ClientConnection> connections = ClientConnections.Get(ConnectionKind.All)
                    .Where(connection => (System.Guid)((User)connection.Session.User).UsersId.Value == ((object)message.Sender == (object)null ? 
                        message.SenderId : 
                        message.Sender.Id));
                // A separate event is built for each connection and sent to it. When the sender
                // has no open connection, the save still stands and no event is sent.
                if(connections != null && System.Linq.Enumerable.Count(connections) > 0) {
                    foreach(ClientConnection connection in connections) {
                        var notification = ChatEvents.ChatEventBuilder.BuildChatEvent("MessageStatusChange", message);
                        connection.Send(notification);
                    }
                }
            }
        }

        /// <summary>
        /// Returns one page of the history between the session user and pageRequest.OtherUserId,
        /// with no group messages. OtherUserId must be set, because Nullable.Value throws when it
        /// is empty.
        /// </summary>
        internal void GetMessages(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var pageRequest = (ChatFilters.ChatFilter)process.Value;
            var request = new CodeTypeId();
            SessionManager.SetViewer(request, "IxbeVel.CHAT_USER_MESSAGE");
            var columns = new ProcessInfo((VCLib.Entities.FieldKey)App.Chat.UserMessage.ChatUserMessage.StatusName);
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserFromColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.UserToColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.ChatGroupColumn,
                        Chat.Groups.ChatGroup.NameColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        App.Chat.TextMessage.ChatTextMessage.MessageTextName
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.ChatFileIdKey
                    }));
            columns.Nodes.Add(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        new TypeNameNode("IxbeVel.CHAT_DATA_MESSAGE"), 
                        ChatDataMessages.ChatDataMessage.AttachedFileKey, 
                        ChatFiles.ChatFile.FileNameKey
                    }));
            request.AttachProcess(columns);
            // The outer AND holds a single OR of two direction branches.
            var filter = new QueryCondition();
            // The first branch matches messages the other user sent to the session user, limited
            // to status 2. The second matches messages the session user sent, stored under the
            // other user, with any status.
            var conversationFilter = new QueryCondition(FilterOperation.Or);
            var directionFilter = new QueryCondition();
            directionFilter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            directionFilter.Add(new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new BooleanConstant((object)pageRequest.OtherUserId.Value)));
            directionFilter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.StatusName, (QueryNode)new BooleanConstant((object)2)));
            conversationFilter.Add(directionFilter);
            // The variable is reused for the second branch. The first branch is already stored in
            // conversationFilter.
            directionFilter = new QueryCondition();
            directionFilter.Add(new ConstantNode((QueryNode)App.Chat.UserMessage.ChatUserMessage.UsersName, (QueryNode)new BooleanConstant((object)pageRequest.OtherUserId.Value)));
            directionFilter.Add(new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName,
                        Chat.Messages.ChatMessage.UserFromColumn
                    }), (QueryNode)new SessionNode((QueryNode)SessionFields.UserId)));
            conversationFilter.Add(directionFilter);
            filter.Add(conversationFilter);
            ((IQueryRequest)request).Condition = filter;
            // Sorting must come before Top and Skip, so that pages split a stable order. For
            // example, Page 2 with PageSize 20 skips 40 rows and returns rows 41 to 60.
            request.AddOrder(new ParameterSet(new QueryNode[] {
                        App.Chat.UserMessage.ChatUserMessage.ChatMessageName, 
                        Chat.Messages.ChatMessage.MessageTimeColumn
                    }), true);
            ((IQueryRequest)request).Top = pageRequest.PageSize;
            ((IQueryRequest)request).Skip = pageRequest.Page * pageRequest.PageSize;
            ItemList messages = request.Execute();
            var result = new System.Collections.Generic.List<ChatMessages.ChatMessage>();
            foreach(VCLib.Entities.DataRecord row in messages) {
                var message = (App.Chat.UserMessage.ChatUserMessage)(object)row;
                result.Add(this.ToChatMessage(message));
            }
            output.SetResult(process, result);
        }

        /// <summary>
        /// Acts only on the Finished stage of the registration processes subscribed in
        /// GetRegistrations. Every other stage or process name returns without doing anything.
        /// </summary>
        public override void Execute(ProcessStatus stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(stage == ProcessStatus.Finished) {
                string processName = process.ProcessDefinitionName;
                // The registration is connected first, and then the user is looked up in
                // UsersHolder. The UserId string must parse as a Guid. If the user is not found,
                // no event is sent.
                if(processName == "REGISTER_USER" || processName == "REREGISTER_USER") {
                    var registration = (UserRegistration)process.Value;
                    registration.Connect();
                    VCLib.Entities.User registeredUser = default(VCLib.Entities.User);
                    if(!(UsersHolder.Instance).TryGetValue(new System.Guid(registration.UserId), ref registeredUser)) {
                        return;
                    }
                    var userInfo = new ChatUsers.ChatUser();
                    userInfo.Name = Convert.ToString(registeredUser.FullName.Value);
                    userInfo.Id = (Guid)registeredUser.UsersId.Value;
                    userInfo.IsOnline = true;
                    this.NotifyAllUsers(ChatEvents.ChatEventBuilder.BuildChatEvent("UserRegister", userInfo));
                    return;
                }
                // From here on, only UNREGISTER_USER continues.
                if(processName != "UNREGISTER_USER") {
                    return;
                }
                // Unregistrations that carry the "FromCleanupThread" field send no event.
                if(process["FromCleanupThread"] == null) {
                    // The connection comes from the process value, or else from
                    // ClientConnections.Current when the value is not a ClientConnection.
                    var connection = process.Value as ClientConnection;
                    if((object)connection == null) {
                        connection = (ClientConnection)(object)ClientConnections.Current;
                    }
                    VCLib.Entities.User unregisteredUser = default(VCLib.Entities.User);
                    if((UsersHolder.Instance).TryGetValue((System.Guid)((User)connection.Session.User).UsersId.Value, ref unregisteredUser)) {
                        var userInfo = new ChatUsers.ChatUser();
                        userInfo.Name = Convert.ToString(unregisteredUser.FullName.Value);
                        userInfo.Id = (Guid)unregisteredUser.UsersId.Value;
                        userInfo.IsOnline = true;
                        this.NotifyAllUsers(ChatEvents.ChatEventBuilder.BuildChatEvent("UserUnRegister", userInfo));
                    }
                }
            }
        }

        /// <summary>
        /// Sends the same event to every open connection of every kind, including the connection
        /// that triggered it.
        /// </summary>
        internal void NotifyAllUsers(VCLib.Common.Process notification) {
            foreach(ClientConnection connection in ClientConnections.Get(ConnectionKind.All)) {
                connection.Send(notification);
            }
        }

        public ChatProcessHandler() { }
    }
}
