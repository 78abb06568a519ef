namespace Chat.Messages
{
    [global::System.Serializable]
    public class ChatMessage : App.Data.EntityBase
    {

            public ChatMessage()
                : base("IxbeVel.CHAT_MESSAGE")
            {
            }

            protected ChatMessage(string DataName)
                : base(DataName)
            {
            }

        protected ChatMessage(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                protected ChatMessage(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            protected override global::EntityRecord CreateWith(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
            {
                return new ChatMessage(od, apartment, pkValue);
            }

            protected override global::EntityRecord CloneEntity()
            {
                return new ChatMessage(global::App.Core.HolderH.GetDataName(this));
            }

            public global::IntField ChatMessageId()
            {
                return
                    unchecked((global::IntField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatMessageID")));
            }

            public global::DateTimeField MessageTime()
            {
                return
                    unchecked((global::DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "MessageTime")));
            }

            public global::User UserFrom()
            {
                return
                    (global::User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserFrom")); ;
            }


            public void SetUserFrom(
                global::User value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserFrom"), value);
            }


            public global::User UserTo()
            {
                return
                    (global::User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserTo")); ;
            }


            public void SetUserTo(
                global::User value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserTo"), value);
            }


            public global::Chat.Groups.ChatGroup ChatGroup()
            {
                return
                    (global::Chat.Groups.ChatGroup)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroup")); ;
            }


            public void SetChatGroup(
                global::Chat.Groups.ChatGroup value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroup"), value);
            }


            public global::EntityList ChatUserMessages()
            {
                return
                    (global::EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatUserMessages"); ;
            }


            public static readonly global::PropertyName ChatMessageIdColumn =
                unchecked(new global::PropertyName("ChatMessageID"));
            public static readonly global::PropertyName MessageTimeColumn =
                unchecked(new global::PropertyName("MessageTime"));
            public static readonly global::PropertyName UserFromColumn =
                unchecked(new global::PropertyName("UserFrom"));
            public static readonly global::PropertyName UserToColumn =
                unchecked(new global::PropertyName("UserTo"));
            public static readonly global::PropertyName ChatGroupColumn =
                unchecked(new global::PropertyName("ChatGroup"));
            public static readonly global::PropertyName ChatUserMessagesColumn =
                unchecked(new global::PropertyName("ChatUserMessages"));
    }
}
