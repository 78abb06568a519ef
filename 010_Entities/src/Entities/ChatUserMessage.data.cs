using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.UserMessage {
    partial class ChatUserMessage {
        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName ChatUserMessageIdName = new PropertyName("ChatUserMessageID");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName UpdateTimeName = new PropertyName("UpdateTime");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName StatusName = new PropertyName("Status");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName UsersName = new PropertyName("Users");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName ChatMessageName = new PropertyName("ChatMessage");
    }
}
