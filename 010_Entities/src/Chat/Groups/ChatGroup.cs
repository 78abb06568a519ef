/*
 * Maps a group record onto typed accessors over EntityBase, reading every field by name from the
 * collection that HolderI.GetFields returns for this record. ChatGroupID, CreateTime and Name come
 * back as typed field objects. Creator is converted through ObjectConverter.ConvertValue and can
 * be replaced with SetCreator. ChatGroupUsers and ChatMessages are returned as EntityList with no
 * setter. This ChatGroup type is the one that ChatGroupUser.ChatGroup and ChatMessage.ChatGroup
 * return and accept.
 */
namespace Chat.Groups
{
    [global::System.Serializable]
    public class ChatGroup : App.Data.EntityBase
    {

            /// <summary>
            /// Binds the record to the fixed data name for this entity; CreateCopy uses the
            /// protected string overload instead.
            /// </summary>
            public ChatGroup()
                : base("IxbeVel.CHAT_GROUP")
            {
            }

            protected ChatGroup(string DataName)
                : base(DataName)
            {
            }

        protected ChatGroup(ObjectDefinition od, DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                protected ChatGroup(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            /// <summary>
            /// Keeps records that the base creates through this hook typed as ChatGroup.
            /// </summary>
            protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
            {
                return new ChatGroup(od, apartment, pkValue);
            }

            protected override EntityRecord CreateCopy()
            {
                return new ChatGroup(global::App.Core.HolderH.GetDataName(this));
            }

            public GuidData ChatGroupId()
            {
                return
                    unchecked((GuidData)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupID")));
            }

            public DateTimeField CreateTime()
            {
                return
                    unchecked((DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "CreateTime")));
            }

            /// <summary>
            /// Returns the StringField object held for Name, not its text.
            /// </summary>
            public StringField Name()
            {
                return
                    unchecked((StringField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Name")));
            }

            public User Creator()
            {
                // The cast throws InvalidCastException if ConvertValue yields something other than
                // a User; a null result passes through the cast as null.
                return
                    (User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Creator")); ;
            }


            public void SetCreator(
                User value)
            {
                // Writes through the same Creator field name that the getter reads, so the getter,
                // the setter and CreatorColumn must be renamed together.
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Creator"), value);
            }


            public EntityList ChatGroupUsers()
            {
                // The list field is cast directly, without ObjectConverter. There is no setter, so
                // callers work with the EntityList instance returned here.
                return
                    (EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupUsers"); ;
            }



            public EntityList ChatMessages()
            {
                return
                    (EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatMessages"); ;
            }


            public static readonly PropertyName ChatGroupIdColumn =
                unchecked(new PropertyName("ChatGroupID"));
            public static readonly PropertyName CreateTimeColumn =
                unchecked(new PropertyName("CreateTime"));
            public static readonly PropertyName NameColumn =
                unchecked(new PropertyName("Name"));
            public static readonly PropertyName CreatorColumn =
                unchecked(new PropertyName("Creator"));
            public static readonly PropertyName ChatGroupUsersColumn =
                unchecked(new PropertyName("ChatGroupUsers"));
            public static readonly PropertyName ChatMessagesColumn =
                unchecked(new PropertyName("ChatMessages"));
    }
}
