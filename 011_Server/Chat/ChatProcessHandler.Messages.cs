using System;
using App.Chat.TextMessage;
using App.Chat.UserMessage;
using App.Enums;
using ChatDataMessages;
using ChatFiles;
using ChatUsers;
using FileAttachments;
using UserRelations;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;
using ChatMessageData = ChatMessages.ChatMessage;

namespace ChatProcesses
{
    // The two members the chat handler calls and its file does not hold: sending a message, and a recipient's copy of a
    // message as the client sees it.
    public sealed partial class ChatProcessHandler
    {
        /// <summary>
        /// Stores the message the session's user sends (the value: recipient, text or attached file) with the recipient's
        /// copy of it (not yet received), notes the pair's last message time, and gives the message back.
        /// </summary>
        internal void SendMessage(Process process, ProcessOutput output)
        {
            ChatMessageData data = (ChatMessageData)process.Value;
            User sender = (User)SessionContext.Current.User;
            User recipient = (User)ObjectDefinition.Get(typeof(User)).CreateRecord(SessionContext.Current, data.RecipientId);
            Chat.Messages.ChatMessage message;
            if (data.Attachment != null)
            {
                ChatFile file = new ChatFile();
                file.FileName.Value = data.Attachment.Name;
                message = new ChatDataMessage { AttachedFile = file };
            }
            else
            {
                ChatTextMessage text = new ChatTextMessage();
                text.GetMessageText().Value = data.Text;
                message = text;
            }
            DateTime now = DateTime.Now;
            message.MessageTime().Value = now;
            message.SetUserFrom(sender);
            message.SetUserTo(recipient);
            ChatUserMessage copy = new ChatUserMessage();
            copy.SetUsers(recipient);
            copy.SetChatMessage(message);
            copy.GetStatus().Value = 0L;
            copy.GetUpdateTime().Value = now;
            EntityStore.Save(copy);
            messageTimes[new UserPair((Guid)sender.Key, data.RecipientId)] = now;
            output.SetResult(process, ToChatMessage(copy));
        }

        /// <summary>The message of a recipient's copy: its sender, recipient (or group), time, text or file, and the copy's state.</summary>
        internal ChatMessageData ToChatMessage(ChatUserMessage copy)
        {
            Chat.Messages.ChatMessage message = copy.GetChatMessage();
            User from = message.UserFrom(), to = message.UserTo();
            foreach (User user in new[] { from, to })
                if (user != null)
                    QueryExecutor.Load(user, new QueryNode[0]);
            ChatFile file = (message as ChatDataMessage)?.AttachedFile;
            return new ChatMessageData
            {
                Id = (Guid)copy.Key,
                ChatId = (Guid)(message.ChatGroup()?.Key ?? from.Key),
                Sender = new ChatUser { Id = (Guid)from.Key, Name = (string)from.FullName.Value },
                SenderId = (Guid)from.Key,
                Recipient = to == null ? null : new ChatUser { Id = (Guid)to.Key, Name = (string)to.FullName.Value },
                RecipientId = (Guid)(to?.Key ?? Guid.Empty),
                Text = (string)(message as ChatTextMessage)?.GetMessageText().Value,
                SentAt = (DateTime)message.MessageTime().Value,
                Attachment = file == null ? null : new FileAttachment { Id = (Guid?)file.Key, Name = (string)file.FileName.Value },
                Status = (StateKind)Convert.ToInt32(copy.GetStatus().Value),
            };
        }
    }
}
