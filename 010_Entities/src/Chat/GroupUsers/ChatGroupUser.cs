/*
 * Maps one stored record, bound to a fixed data name, onto typed accessors over EntityBase. Each
 * accessor uses HolderJ.GetField to look up a field by its string name in the collection that
 * HolderI.GetFields returns for this record. Plain values are cast straight to their field type.
 * The Users and ChatGroup references go through ObjectConverter.ConvertValue and are written back
 * through HolderL.SetValue. The static PropertyName constants repeat the same field names for use
 * outside the accessors.
 */
namespace Chat.GroupUsers
{
    [global::System.Serializable]
    public class ChatGroupUser : App.Data.EntityBase
    {

            /// <summary>
            /// Binds the record to this entity's fixed data name; the protected string overload
            /// lets CreateCopy or a subclass supply another name.
            /// </summary>
            public ChatGroupUser()
                : base("IxbeVel.CHAT_GROUP_USER")
            {
            }

            protected ChatGroupUser(string DataName)
                : base(DataName)
            {
            }

        protected ChatGroupUser(ObjectDefinition od, DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                /// <summary>
                /// Deserialization constructor expected for a Serializable type; it hands the
                /// stream data to the base unchanged.
                /// </summary>
                protected ChatGroupUser(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            /// <summary>
            /// Returns this derived type rather than a base record, so records the base creates
            /// through this hook keep the typed accessors.
            /// </summary>
            protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
            {
                return new ChatGroupUser(od, apartment, pkValue);
            }

            protected override EntityRecord CreateCopy()
            {
                // Only the data name read from this record is passed to the new object.
                return new ChatGroupUser(global::App.Core.HolderH.GetDataName(this));
            }

            public GuidData ChatGroupUserId()
            {
                // The lookup string ChatGroupUserID differs in case from the method name and must
                // match the stored field name exactly. Casting through object makes the conversion
                // a runtime check, so a field of another type throws InvalidCastException.
                return
                    unchecked((GuidData)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupUserID")));
            }

            public DateTimeField AddTime()
            {
                return
                    unchecked((DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "AddTime")));
            }

            public User Users()
            {
                return
                    (User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Users")); ;
            }


            public void SetUsers(
                User value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Users"), value);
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


            public static readonly PropertyName ChatGroupUserIdColumn =
                unchecked(new PropertyName("ChatGroupUserID"));
            public static readonly PropertyName AddTimeColumn =
                unchecked(new PropertyName("AddTime"));
            public static readonly PropertyName UsersColumn =
                unchecked(new PropertyName("Users"));
            public static readonly PropertyName ChatGroupColumn =
                unchecked(new PropertyName("ChatGroup"));
    }
}
