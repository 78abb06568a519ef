using VCLib.Common;
using VCLib.Entities;
using App.Core;

namespace ChatPackets
{
    /// <summary>
    /// Класс для генерирования процессов
    /// </summary>
    public static class ChatPacketBuilder
    {
        /// <summary>
        /// Процесс добавления пакета
        /// </summary>
        /// <param name="PacketType">Тип пакета</param>
        /// <param name="data">Данные пакета</param>
        public static Process BuildChatProcess(string PacketType, object data)
        {
            Process p = new Process("ChatProcess", data);
            p["PacketType"] = PacketType;
            return p;
        }
        /// <summary>
        /// Выполнение процесса добавления пакета
        /// </summary>
        /// <param name="PacketType">Тип пакета</param>
        /// <param name="data">Данные пакета</param>
        public static object ExecuteChatProcess(string PacketType, object data)
        {
            Process p = new Process("ChatProcess", data);
            p["PacketType"] = PacketType;
            return HolderD.Execute(HolderC.GetExecutor(p), p);
        }
    }
}
