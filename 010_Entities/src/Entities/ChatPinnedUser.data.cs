using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.PinnedUser {
    partial class ChatPinnedUser {
        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName ChatPinnedUserIdName = new PropertyName("ChatPinnedUserID");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName UsersName = new PropertyName("Users");

        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName PinnedUserName = new PropertyName("PinnedUser");
    }
}
