namespace IxbeVel.Server
{
  using System.Configuration;
  using System.Diagnostics;
  using VCLib.XML;

  /// <summary>
  /// Обработчик конфигурационных данных
  /// </summary>
  public class Configuration : IConfigurationSectionHandler
  {
    private static bool stateDiagramEnabled;
    private static bool callCenterEnabled;
    private static readonly BooleanSwitch traceCallCenter;
    private static readonly BooleanSwitch traceMessageService;

    static Configuration()
    {
      traceCallCenter = new BooleanSwitch("TraceCallCenter", "Записывает в лог сообщения Call-центра.");
      traceMessageService = new BooleanSwitch("TraceMessageService", "Записывает в лог сообщения сервиса сообщений.");
      ServerPollInterval = 3000;
      ClientSendTimeout = 30000;
      ClientAcceptTimeout = 60000;
      ServerTotalTimeout = 180000;
      MessageTotalTimeout = 300000;
      ServerSendTimeout = 35000;
      ServerAcceptTimeout = 65000;
      StartConnectAttempt = 3;
      StartConnectTimeout = 5000;
      IpraLoadFolderCheckInterval = 1;
      IpraMaximumFilesLoading = 10;
    }

    /// <summary>
    /// Получает признак, включен ли анализатор состояний
    /// (источник конфигурации ключ "StateDiagramEnabled").
    /// </summary>
    static public bool StateDiagramEnabled
    {
      get { return stateDiagramEnabled; }
    }

    /// <summary>
    /// Получает признак, включено ли взаимодействие с Call-центром
    /// (источник конфигурации ключ "CCEnabled").
    /// </summary>
    static public bool CCEnabled
    {
      get { return callCenterEnabled; }
    }

    /// <summary>
    /// Получает интервал опроса отправляемых сообщений, в млсек
    /// (источник конфигурации ключ "ServerPollInterval").
    /// </summary>
    static public int ServerPollInterval { get; set; }

    /// <summary>
    /// Получает таймаут для отправки данных на клиента, в млсек
    /// (источник конфигурации ключ "ClientSendTimeout").
    /// </summary>
    static public int ClientSendTimeout { get; set; }

    /// <summary>
    /// Получает таймаут для приема данных от клиента, в млсек
    /// (источник конфигурации ключ "ClientAcceptTimeout").
    /// </summary>
    static public int ClientAcceptTimeout { get; set; }

    /// <summary>
    /// Получает таймаут для обработки данных сервером, в млсек
    /// (источник конфигурации ключ "ServerTotalTimeout").
    /// </summary>
    static public int ServerTotalTimeout { get; set; }

    /// <summary>
    /// Получает таймаут для отправки данных на клиента, в млсек
    /// (источник конфигурации ключ "ServerSendTimeout").
    /// </summary>
    static public int ServerSendTimeout { get; set; }

    /// <summary>
    /// Получает таймаут для приема данных от клиента, в млсек
    /// (источник конфигурации ключ "ServerAcceptTimeout").
    /// </summary>
    static public int ServerAcceptTimeout { get; set; }

    /// <summary>
    /// Получает признак, включено ли отладочное трейсирование Call-центра
    /// (источник конфигурации ключ "TraceCallCenter").
    /// </summary>
    static public bool TraceCallCenterEnabled
    {
      get { return traceCallCenter.Enabled; }
    }

    /// <summary>
    /// Получает таймаут обработки сообщения, в млсек
    /// (источник конфигурации ключ "MessageTotalTimeout").
    /// </summary>
    static public int MessageTotalTimeout { get; set; }

    /// <summary>
    /// Получает таймаут ожидания завершения сообщения, в сек
    /// (источник конфигурации ключ "MessageTimeout").
    /// </summary>
    static public int MessageTimeout { get; set; }

    /// <summary>
    /// Получает интервал работы сервиса сообщений, в млсек
    /// (источник конфигурации ключ "MessageServiceInterval").
    /// </summary>
    static public int MessageServiceInterval { get; set; }

    /// <summary>
    /// Получает признак, включено ли отладочное трейсирование сервиса сообщений
    /// (источник конфигурации ключ "TraceMessageService").
    /// </summary>
    static public bool TraceMessageServiceEnabled
    {
      get { return traceMessageService.Enabled; }
    }

    /// <summary>
    /// Получает число попыток установки связи программы
    /// с Call-центром при старте, в случае неудачи
    /// (источник конфигурации ключ "StartConnectAttempt").
    /// </summary>
    static public int StartConnectAttempt { get; set; }

    /// <summary>
    /// Получает таймаут попыток установки связи программы
    /// с Call-центром при старте, в случае неудачи, в мин
    /// (источник конфигурации ключ "StartConnectTimeout").
    /// </summary>
    static public int StartConnectTimeout { get; set; }

    /// <summary>
    /// Получает интервал проверки наличия файлов для загрузки данных
    /// (источник конфигурации ключ "IpraLoadFolderCheckInterval").
    /// </summary>
    static public int IpraLoadFolderCheckInterval { get; private set; }

    /// <summary>
    /// Получает максимальное число файлов для загрузки, обрабатываемых единовременно
    /// (источник конфигурации ключ "IpraMaximumFilesLoading").
    /// </summary>
    static public int IpraMaximumFilesLoading { get; private set; }

    /// <summary>
    /// Читает информацию о конфигурации
    /// из заданного узла конфигурационного файла App.Config/Source.exe.config
    /// </summary>
    /// <param name="first">First.</param>
    /// <param name="second">Second.</param>
    /// <param name="section">Узел XML.</param>
    /// <returns>null</returns>
    public object Create(object first, object second, System.Xml.XmlNode section)
    {
      XmlReader.CheckKey(section, "StateDiagramEnabled", ref stateDiagramEnabled, "value");
      XmlReader.CheckKey(section, "CCEnabled", ref callCenterEnabled, "value");

      int handler = Configuration.ServerPollInterval;
      XmlReader.CheckKeyValueInt(section, "ServerPollInterval", ref handler);
      Configuration.ServerPollInterval = handler;

      handler = Configuration.ClientSendTimeout;
      XmlReader.CheckKeyValueInt(section, "ClientSendTimeout", ref handler);
      Configuration.ClientSendTimeout = handler;

      handler = Configuration.ClientAcceptTimeout;
      XmlReader.CheckKeyValueInt(section, "ClientAcceptTimeout", ref handler);
      Configuration.ClientAcceptTimeout = handler;

      handler = Configuration.ServerTotalTimeout;
      XmlReader.CheckKeyValueInt(section, "ServerTotalTimeout", ref handler);
      Configuration.ServerTotalTimeout = handler;

      handler = Configuration.ServerSendTimeout;
      XmlReader.CheckKeyValueInt(section, "ServerSendTimeout", ref handler);
      Configuration.ServerSendTimeout = handler;

      handler = Configuration.ServerAcceptTimeout;
      XmlReader.CheckKeyValueInt(section, "ServerAcceptTimeout", ref handler);
      Configuration.ServerAcceptTimeout = handler;

      handler = Configuration.MessageTotalTimeout;
      XmlReader.CheckKeyValueInt(section, "MessageTotalTimeout", ref handler);
      Configuration.MessageTotalTimeout = handler;

      handler = Configuration.MessageTimeout;
      XmlReader.CheckKeyValueInt(section, "MessageTimeout", ref handler);
      Configuration.MessageTimeout = handler;

      handler = Configuration.MessageServiceInterval;
      XmlReader.CheckKeyValueInt(section, "MessageServiceInterval", ref handler);
      Configuration.MessageServiceInterval = handler;

      handler = Configuration.StartConnectAttempt;
      XmlReader.CheckKeyValueInt(section, "StartConnectAttempt", ref handler);
      Configuration.StartConnectAttempt = handler;

      handler = Configuration.StartConnectTimeout;
      XmlReader.CheckKeyValueInt(section, "StartConnectTimeout", ref handler);
      Configuration.StartConnectTimeout = handler;

      handler = Configuration.IpraLoadFolderCheckInterval;
      XmlReader.CheckKeyValueInt(section, "IpraLoadFolderCheckInterval", ref handler);
      Configuration.IpraLoadFolderCheckInterval = handler;

      handler = Configuration.IpraMaximumFilesLoading;
      XmlReader.CheckKeyValueInt(section, "IpraMaximumFilesLoading", ref handler);
      Configuration.IpraMaximumFilesLoading = handler;

      return null;
    }
  }
}
