namespace Chat.Groups
{
    [global::System.Serializable]
    public class ChatGroup : App.Data.EntityBase
    {

            public ChatGroup()
                : base("IxbeVel.CHAT_GROUP")
            {
            }

            protected ChatGroup(string DataName)
                : base(DataName)
            {
            }

        protected ChatGroup(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                protected ChatGroup(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            protected override global::EntityRecord CreateWith(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
            {
                return new ChatGroup(od, apartment, pkValue);
            }

            protected override global::EntityRecord CloneEntity()
            {
                return new ChatGroup(global::App.Core.HolderH.GetDataName(this));
            }

            public global::IntField ChatGroupId()
            {
                return
                    unchecked((global::IntField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupID")));
            }

            public global::DateTimeField CreateTime()
            {
                return
                    unchecked((global::DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "CreateTime")));
            }

            public global::StringField Name()
            {
                return
                    unchecked((global::StringField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Name")));
            }

            public global::User Creator()
            {
                return
                    (global::User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Creator")); ;
            }


            public void SetCreator(
                global::User value)
            {
                global::App.Core.HolderL.SetValue(
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Creator"), value);
            }


            public global::EntityList ChatGroupUsers()
            {
                return
                    (global::EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupUsers"); ;
            }



            public global::EntityList ChatMessages()
            {
                return
                    (global::EntityList)(object)
                    global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatMessages"); ;
            }


            public static readonly global::PropertyName ChatGroupIdColumn =
                unchecked(new global::PropertyName("ChatGroupID"));
            public static readonly global::PropertyName CreateTimeColumn =
                unchecked(new global::PropertyName("CreateTime"));
            public static readonly global::PropertyName NameColumn =
                unchecked(new global::PropertyName("Name"));
            public static readonly global::PropertyName CreatorColumn =
                unchecked(new global::PropertyName("Creator"));
            public static readonly global::PropertyName ChatGroupUsersColumn =
                unchecked(new global::PropertyName("ChatGroupUsers"));
            public static readonly global::PropertyName ChatMessagesColumn =
                unchecked(new global::PropertyName("ChatMessages"));
    }
}
