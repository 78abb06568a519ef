/*
 * Serializable container pairing optional sender and recipient IDs with a list of messages; the
 * list stays null until assigned.
 */
using System;
using System.Collections.Generic;
using ChatMessages;

namespace ChatHistories
{
    /// <summary>
    /// История переписки
    /// </summary>
    [Serializable()]
    public class ChatHistory
    {
        public Guid? SenderId;
        public Guid? RecipientId;
        public List<ChatMessage> Messages;

        public ChatHistory()
        {
        }
    }
}
