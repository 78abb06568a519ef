/*
 * Serializable chat user whose status text and string form are produced by outside helpers,
 * HolderE and DataAccessor, given this user.
 */
using System;
using App.Core;

namespace ChatUsers
{
    /// <summary>
    /// Пользователь чата
    /// </summary>
    [Serializable()]
    public class ChatUser
    {
        public string Name { get; set; }

        public Guid Id { get; set; }

        public bool IsOnline { get; set; }

        public DateTime? LastSeen { get; set; }

        public string Avatar { get; set; }

        /// <summary>
        /// Текст состояния пользователя
        /// </summary>
        public string GetStatusText()
        {
            // Online state comes from HolderE.IsOnline called with this user, not from the
            // IsOnline property directly; its result alone picks between the two labels.
            if (!HolderE.IsOnline(this))
            {
                return "Не в сети";
            }
            return "В сети";
        }

        public override string ToString()
        {
            return DataAccessor.GetText(this);
        }

        public ChatUser()
        {
        }
    }
}
