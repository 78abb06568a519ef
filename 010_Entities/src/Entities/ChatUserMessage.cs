/*
 * Entity record linking a SiteUsers value to a ChatMessage, with its own GUID, an update time and
 * a numeric status. Only the user and message links have setters here; the identifier, time and
 * status are read-only in this class. Every accessor delegates to the base property store by
 * string key, so each key must match the entity definition behind this data name.
 */
using System;
using App.Data;
using Chat.Messages;
using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.UserMessage {
    [Serializable()]
    ///<summary>
    ///表示一个实体：用户聊天消息。
    ///</summary>
    public partial class ChatUserMessage : EntityBase {
        ///<summary>
        ///用户聊天消息的构造函数。
        ///</summary>
        public ChatUserMessage() : base("IxbeVel.CHAT_USER_MESSAGE") {
        }

        ///<summary>
        ///用户聊天消息的构造函数。
        ///</summary>
        protected ChatUserMessage(string DataName) : base(DataName) {
        }

        ///<summary>
        ///用户聊天消息的构造函数。
        ///</summary>
        protected ChatUserMessage(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {        }

        ///<summary>
        ///用户聊天消息的构造函数。
        ///</summary>
        protected ChatUserMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Keeps the ChatUserMessage type when a record is created from a definition, context and
        /// primary key.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition definition, DataContext context, object primaryKey) {
            return new ChatUserMessage(definition, context, primaryKey);
        }

        /// <summary>
        /// Builds a new instance from DataName alone; property values are not passed.
        /// </summary>
        protected override EntityRecord CreateCopy() {
            return new ChatUserMessage(DataName);
        }

        // 用户聊天消息属性。
        public GuidData GetChatUserMessageId() {
            return base.GetProperty<GuidData>("ChatUserMessageID");
        }

        // 用户聊天消息属性。
        public DateTimeData GetUpdateTime() {
            return base.GetProperty<DateTimeData>("UpdateTime");
        }

        // 用户聊天消息属性。
        public LongData GetStatus() {
            // Status is held as a LongData value; this class maps it to no named states.
            return base.GetProperty<LongData>("Status");
        }

        // 用户聊天消息属性。
        public SiteUsers GetUsers() {
            return base.GetProperty<SiteUsers>("Users");
        }

        public void SetUsers(SiteUsers value) {
            base.SetProperty<SiteUsers>("Users", value);
        }

        // 用户聊天消息属性。
        public ChatMessage GetChatMessage() {
            return base.GetProperty<ChatMessage>("ChatMessage");
        }

        public void SetChatMessage(ChatMessage value) {
            base.SetProperty<ChatMessage>("ChatMessage", value);
        }
    }
}
