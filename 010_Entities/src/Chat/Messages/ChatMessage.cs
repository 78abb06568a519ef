/*
 * Maps a message record onto typed accessors over EntityBase, each reading a named field from the
 * collection that HolderI.GetFields returns for this record. ChatMessageID and MessageTime come
 * back as typed field objects. UserFrom, UserTo and ChatGroup are converted through
 * ObjectConverter.ConvertValue, and each has a setter that writes the same field through
 * HolderL.SetValue. ChatUserMessages is returned as an EntityList without a setter. The ChatGroup
 * reference uses the Chat.Groups.ChatGroup type, the same one ChatGroupUser links to.
 */
namespace Chat.Messages
{
    [global::System.Serializable]
    public class ChatMessage : App.Data.EntityBase
    {

            /// <summary>
            /// Binds the record to this entity's fixed data name.
            /// </summary>
            public ChatMessage()
                : base("IxbeVel.CHAT_MESSAGE")
            {
            }

            protected ChatMessage(string DataName)
                : base(DataName)
            {
            }

        protected ChatMessage(ObjectDefinition od, DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                /// <summary>
                /// Constructor that the runtime serializer calls for a Serializable type; all state
                /// handling is left to the base.
                /// </summary>
                protected ChatMessage(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            /// <summary>
            /// Returns ChatMessage, so records the base creates through this hook expose these
            /// accessors.
            /// </summary>
            protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
            {
                return new ChatMessage(od, apartment, pkValue);
            }

            protected override EntityRecord CreateCopy()
            {
                // The copy is built from this record's data name through the protected string
                // constructor, not through the parameterless one.
                return new ChatMessage(global::App.Core.HolderH.GetDataName(this));
            }

            public GuidData ChatMessageId()
            {
                // Casting through object makes the conversion a runtime check; if the stored field
                // is not a GuidData, InvalidCastException is thrown.
                return
                    unchecked((GuidData)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatMessageID")));
            }

            public DateTimeField MessageTime()
            {
                return
                    unchecked((DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "MessageTime")));
            }

            public User UserFrom()
            {
                // UserFrom and UserTo are separate fields of the same User type, so swapping their
                // name strings would swap the values with no error, because both cast to User.
                return
                    (User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserFrom")); ;
            }


            public void SetUserFrom(
                User value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserFrom"), value);
            }


            public User UserTo()
            {
                return
                    (User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserTo")); ;
            }


            public void SetUserTo(
                User value)
            {
                // Looks up the field by the same UserTo string that the getter uses and hands
                // value to HolderL.SetValue.
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "UserTo"), value);
            }


            public global::Chat.Groups.ChatGroup ChatGroup()
            {
                // Inside this class the simple name ChatGroup resolves to the method, so the
                // return type must be fully qualified.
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


            public EntityList ChatUserMessages()
            {
                return
                    (EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatUserMessages"); ;
            }


            /// <summary>
            /// Each column constant holds the same string its accessor looks up, including the ID
            /// casing, so change them together.
            /// </summary>
            public static readonly PropertyName ChatMessageIdColumn =
                unchecked(new PropertyName("ChatMessageID"));
            public static readonly PropertyName MessageTimeColumn =
                unchecked(new PropertyName("MessageTime"));
            public static readonly PropertyName UserFromColumn =
                unchecked(new PropertyName("UserFrom"));
            public static readonly PropertyName UserToColumn =
                unchecked(new PropertyName("UserTo"));
            public static readonly PropertyName ChatGroupColumn =
                unchecked(new PropertyName("ChatGroup"));
            public static readonly PropertyName ChatUserMessagesColumn =
                unchecked(new PropertyName("ChatUserMessages"));
    }
}
