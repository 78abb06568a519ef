using VCLib.Common;
using VCLib.Entities;

namespace ChatEvents
{
    /// <summary>
    /// Класс для генерирования процессов
    /// </summary>
    public static class ChatEventBuilder
    {
        /// <summary>
        /// Процесс события чата
        /// </summary>
        /// <param name="EventType">Тип события</param>
        /// <param name="data">Данные события</param>
        public static Process BuildChatEvent(string EventType, object data)
        {
            Process p = new Process("CHAT_EVENT", data);
            p["EventType"] = EventType;
            return p;
        }
    }
}
