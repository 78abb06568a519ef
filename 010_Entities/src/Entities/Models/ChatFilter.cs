/*
 * Serializable holder of message-selection criteria: two optional user IDs plus a page number and
 * page size, none checked here.
 */
using System;

namespace ChatFilters
{
    /// <summary>
    /// Фильтр выборки сообщений
    /// </summary>
    [Serializable()]
    public class ChatFilter
    {
        public Guid? UserId;
        public Guid? OtherUserId;
        public int Page;
        public int PageSize;

        public ChatFilter()
        {
        }
    }
}
