using VCLib.Common;
using VCLib.Entities;
using App.Core;

namespace ServerConfiguration
{
    /// <summary>
    /// Класс для генерирования процессов
    /// </summary>
    public static class ServerConfigurationReader
    {
        /// <summary>
        /// Выполнение процесса конфигурации сервера
        /// </summary>
        /// <param name="status">Состояние</param>
        public static object ReadConfiguration(string status)
        {
            Process p = new Process("ServerConfigurationProcess", status);
            return HolderD.Execute(HolderC.GetExecutor(p), p);
        }

    }
}
