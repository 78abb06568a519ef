namespace Chat.GroupUsers
{
    [global::System.Serializable]
    public class ChatGroupUser : App.Data.EntityBase
    {

            public ChatGroupUser()
                : base("IxbeVel.CHAT_GROUP_USER")
            {
            }

            protected ChatGroupUser(string DataName)
                : base(DataName)
            {
            }

        protected ChatGroupUser(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
                : base(od, apartment, pkValue)
            { }
                protected ChatGroupUser(
                    global::System.Runtime.Serialization.SerializationInfo info,
                    global::System.Runtime.Serialization.StreamingContext context)
                    : base(info, context) { }

            protected override global::EntityRecord CreateWith(global::ObjectDefinition od, global::DataContext apartment, object pkValue)
            {
                return new ChatGroupUser(od, apartment, pkValue);
            }

            protected override global::EntityRecord CloneEntity()
            {
                return new ChatGroupUser(global::App.Core.HolderH.GetDataName(this));
            }

            public global::IntField ChatGroupUserId()
            {
                return
                    unchecked((global::IntField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "ChatGroupUserID")));
            }

            public global::DateTimeField AddTime()
            {
                return
                    unchecked((global::DateTimeField)(object)(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "AddTime")));
            }

            public global::User Users()
            {
                return
                    (global::User)
                    global::App.Core.ObjectConverter.ConvertValue(global::App.Core.HolderJ.GetField(
                        global::App.Core.HolderI.GetFields(this),
                        "Users")); ;
            }


            public void SetUsers(
                global::User value)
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


            public static readonly global::PropertyName ChatGroupUserIdColumn =
                unchecked(new global::PropertyName("ChatGroupUserID"));
            public static readonly global::PropertyName AddTimeColumn =
                unchecked(new global::PropertyName("AddTime"));
            public static readonly global::PropertyName UsersColumn =
                unchecked(new global::PropertyName("Users"));
            public static readonly global::PropertyName ChatGroupColumn =
                unchecked(new global::PropertyName("ChatGroup"));
    }
}
