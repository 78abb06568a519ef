/*
 * Text variant of ChatMessage: it inherits from ChatMessage rather than EntityBase and adds one
 * read-only string property keyed "MessageText". Its constructors mirror the other chat entities,
 * binding the default instance to the data name registered for it in TypeRegistrar.
 */
using System;
using Chat.Messages;
using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.TextMessage {
    [Serializable()]
    ///<summary>
    ///表示一个实体：文本聊天信息。
    ///</summary>
    public partial class ChatTextMessage : ChatMessage {
        ///<summary>
        ///文本聊天信息的构造函数。
        ///</summary>
        public ChatTextMessage() : base("IxbeVel.CHAT_TEXT_MESSAGE") {
        }

        ///<summary>
        ///文本聊天信息的构造函数。
        ///</summary>
        protected ChatTextMessage(string DataName) : base(DataName) {
        }

        ///<summary>
        ///文本聊天信息的构造函数。
        ///</summary>
        protected ChatTextMessage(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {        }

        ///<summary>
        ///文本聊天信息的构造函数。
        ///</summary>
        protected ChatTextMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Returns this subclass so records built from a definition, context and key keep the
        /// text-message type.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition definition, DataContext context, object primaryKey) {
            return new ChatTextMessage(definition, context, primaryKey);
        }

        protected override EntityRecord CreateCopy() {
            return new ChatTextMessage(DataName);
        }

        // 文本聊天信息属性。
        public StringData GetMessageText() {
            // No setter exists here, so the text is only read through this class.
            return base.GetProperty<StringData>("MessageText");
        }
    }
}
