/*
 * Registers each chat entity class with the given manager under a data-name string, one call per
 * type. The pinned-user, text-message and user-message classes pass these same strings to their
 * base constructors, so the registered name and the constructor name must be kept in step when
 * either changes.
 */
using App.Chat.PinnedUser;
using App.Chat.TextMessage;
using App.Chat.UserMessage;
using Chat.GroupUsers;
using Chat.Groups;
using Chat.Messages;
using ChatDataMessages;
using ChatFiles;

namespace App.Registration {
     public static class TypeRegistrar {

        /// <summary>
        /// 注册会话相关的实体类型。
        /// </summary>
        public static void RegisterTypes(VCLib.Entities.SysEntityManager.ManagerEntity manager) {
            manager.Register("IxbeVel.CHAT_DATA_MESSAGE", typeof(ChatDataMessage));
            manager.Register("IxbeVel.CHAT_FILE", typeof(ChatFile));
            manager.Register("IxbeVel.CHAT_GROUP", typeof(ChatGroup));
            manager.Register("IxbeVel.CHAT_GROUP_USER", typeof(ChatGroupUser));
            manager.Register("IxbeVel.CHAT_MESSAGE", typeof(ChatMessage));
            manager.Register("IxbeVel.CHAT_TEXT_MESSAGE", typeof(ChatTextMessage));
            manager.Register("IxbeVel.CHAT_USER_MESSAGE", typeof(ChatUserMessage));
            manager.Register("IxbeVel.CHAT_PINNED_USER", typeof(ChatPinnedUser));
        }
     }
}
