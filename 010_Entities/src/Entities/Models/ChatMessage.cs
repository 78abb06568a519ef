/*
 * Serializable message record holding the sender and recipient both as ChatUser objects and as
 * separate Guid IDs, plus text, send time, an optional attachment and a status; the class does not
 * link the objects to the IDs.
 */
using System;
using ChatUsers;
using FileAttachments;
using App.Enums;

namespace ChatMessages
{
    /// <summary>
    /// Сообщение чата
    /// </summary>
    [Serializable()]
    public class ChatMessage
    {
        public Guid Id { get; set; }

        public Guid ChatId { get; set; }

        public ChatUser Sender { get; set; }

        public ChatUser Recipient { get; set; }

        public Guid SenderId { get; set; }

        public Guid RecipientId { get; set; }

        public string Text { get; set; }

        public DateTime SentAt { get; set; }

        public FileAttachment Attachment { get; set; }

        public StateKind Status { get; set; }

        public ChatMessage()
        {
        }
    }
}
