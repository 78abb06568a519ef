using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.TextMessage {
    partial class ChatTextMessage {
        ///<summary>
        ///引用名称常量。
        ///</summary>
        public static readonly PropertyName MessageTextName = new PropertyName("MessageText");
    }
}
