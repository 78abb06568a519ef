/*
 * Holds the server's settings as static state shared by the whole process. The static constructor
 * sets the defaults. Create is called as a configuration section handler with the section's XML
 * node, and it overwrites each setting from that node. It also builds the AMQP ConnectionFactory
 * and pushes three strings into PMU2Server and DataXmlProcessor statics. Create returns null, so
 * callers read the static properties, which hold only the defaults until Create has run.
 */
using System;
using System.Collections.Generic;
using VCLib;
using VCLib.Server;
using System.Configuration;
using System.Xml;
using System.Diagnostics;
using ZENDEVIA.PMU2;
using VCLib.SDProcessing;

namespace ZENDEVIA.Server;
using RabbitMQ.Client;

/// <summary>
/// Конфигурация сервера.
/// </summary>
public class Configuration : IConfigurationSectionHandler
{
    private static string? logDirectory;
    private static string? logFileName;
	private static bool stateDiagramEnabled;
	private static bool callCenterEnabled;
    private static int serverPollInterval;
    private static int clientSendTimeout;
    private static int clientAcceptTimeout;
    private static int serverTotalTimeout;
    private static int serverSendTimeout;
    private static int serverAcceptTimeout;
    private static int messageTotalTimeout;
    /// <summary>
    /// The BooleanSwitch gets its Enabled state from the diagnostics switch named "TraceCallCenter"
    /// in the application configuration, not from the section that Create reads.
    /// </summary>
    private readonly static BooleanSwitch traceCallCenterSwitch = new BooleanSwitch("TraceCallCenter", "Записывает в лог сообщения Call-центра.");
	private static int messageTimeout;
	private static int messageServiceInterval;
	private static int startConnectAttempt;
    private readonly static BooleanSwitch traceMessageServiceSwitch = new BooleanSwitch("TraceMessageService", "Записывает в лог сообщения сервиса сообщений.");
    private static int startConnectTimeout;
	private static int messageRetryCount;
	private static ConnectionFactory? amqpConnectionFactory;
    private static string? amqpConnectionString;

    /// <summary>
    /// No default is set for MessageTimeout or MessageServiceInterval, so they stay 0 unless the
    /// section supplies them. StateDiagramEnabled and CallCenterEnabled likewise stay false.
    /// </summary>
    static Configuration()
    {
        MessageRetryCount = 1;
		ServerPollInterval = 3000;
		ClientSendTimeout = 30000;
        ClientAcceptTimeout = 60000;
        ServerTotalTimeout = 180000;
        MessageTotalTimeout = 300000;
		ServerSendTimeout = 35000;
		ServerAcceptTimeout = 65000;
		StartConnectAttempt = 3;
		StartConnectTimeout = 5000;
	}

    /// <summary>
    /// Каталог лога.
    /// </summary>
    public static string? LogDirectory
    {
		get => logDirectory;
        private set => logDirectory = value;
    }

    /// <summary>
    /// Имя файла лога.
    /// </summary>
    public static string? LogFileName
    {
		get => logFileName;
        private set => logFileName = value;
    }

    /// <summary>
    /// Контролировать состояние диаграммы классов.
    /// </summary>
    public static bool StateDiagramEnabled
    {
		// This property has no setter: only Create changes the value, by passing the backing field
		// by ref to ReadBool.
		get => stateDiagramEnabled;
    }

    /// <summary>
    /// Ведется ли работа с Call-центром.
    /// </summary>
    public static bool CallCenterEnabled
    {
		// Read-only like StateDiagramEnabled; Create fills it from the "CCEnabled" element.
		get => callCenterEnabled;
    }

    /// <summary>
    /// Интервал опроса сервера.
    /// </summary>
    public static int ServerPollInterval
    {
		get => serverPollInterval;
        set => serverPollInterval = value;
    }

    /// <summary>
    /// Таймаут отсылки данных клиентом.
    /// </summary>
    public static int ClientSendTimeout
    {
		get => clientSendTimeout;
        set => clientSendTimeout = value;
    }

    /// <summary>
    /// Таймаут приёма данных клиентом.
    /// </summary>
    public static int ClientAcceptTimeout
    {
		get => clientAcceptTimeout;
        set => clientAcceptTimeout = value;
    }

    /// <summary>
    /// Суммарный таймаут обработки последовательности сообщений сервером.
    /// </summary>
    public static int ServerTotalTimeout
    {
		get => serverTotalTimeout;
        set => serverTotalTimeout = value;
    }

    /// <summary>
    /// Таймаут отсылки данных сервером.
    /// </summary>
    public static int ServerSendTimeout
    {
		get => serverSendTimeout;
        set => serverSendTimeout = value;
    }

    /// <summary>
    /// Таймаут приёма данных сервером.
    /// </summary>
    public static int ServerAcceptTimeout
    {
		get => serverAcceptTimeout;
        set => serverAcceptTimeout = value;
    }

    /// <summary>
    /// Таймаут обработки сервером отдельного сообщения.
    /// </summary>
    public static int MessageTotalTimeout
    {
		get => messageTotalTimeout;
        set => messageTotalTimeout = value;
    }

    /// <summary>
    /// Таймаут соединения (инициации) с сервером сообщений.
    /// </summary>
    public static int MessageTimeout
    {
		get => messageTimeout;
		set => messageTimeout = value;
    }

    /// <summary>
    /// Ведется ли запись в лог сообщений Call-центра.
    /// </summary>
    public static bool TraceCallCenter => traceCallCenterSwitch.Enabled;

    /// <summary>
    /// Интервал работы сервиса сообщений, мс.
    /// </summary>
    public static int MessageServiceInterval
    {
		get => messageServiceInterval;
		set => messageServiceInterval = value;
    }

    /// <summary>
    /// Число попыток стартового подключения.
    /// </summary>
    public static int StartConnectAttempt
    {
		get => startConnectAttempt;
		set => startConnectAttempt = value;
    }

    /// <summary>
    /// Ведется ли запись в лог сообщения сервиса сообщений.
    /// </summary>
    public static bool TraceMessageService => traceMessageServiceSwitch.Enabled;

    /// <summary>
    /// Time-out на время первого соединения с СУБД (0 - неограничено), мс.
    /// </summary>
    public static int StartConnectTimeout
    {
		get => startConnectTimeout;
		set => startConnectTimeout = value;
    }

    /// <summary>
    /// Число повторов сообщения.
    /// </summary>
    public static int MessageRetryCount
    {
		get => messageRetryCount;
		set => messageRetryCount = value;
    }

    /// <summary>
    /// The null-forgiving getter returns null when Create has not run or when the section had an
    /// empty or absent connection string.
    /// </summary>
    internal static ConnectionFactory AmqpConnectionFactory
    {
		get => amqpConnectionFactory!;
        private set => amqpConnectionFactory = value;
    }

    /// <summary>
    /// AMQP строка подключения.
    /// </summary>
    public static string? AmqpConnectionString
    {
		get => amqpConnectionString;
        set => amqpConnectionString = value;
    }

    /// <summary>
    /// Создает элемент конфигурации.
    /// </summary>
	public object? Create(object? parent, object? configContext, XmlNode section)
	{
		// The fields are passed by ref, so ReadBool starts from their current value; both read the
		// "value" attribute.
		Library.ReadBool(section, "StateDiagramEnabled", ref stateDiagramEnabled, "value");
		Library.ReadBool(section, "CCEnabled", ref callCenterEnabled, "value");

		// Properties can't be passed by ref, so each integer is copied into i, handed to ReadInt
		// and written back to its field. ReadInt therefore starts from the value already held,
		// such as 3000 here from the static constructor.
		int i = ServerPollInterval;
		Library.ReadInt(section, "ServerPollInterval", ref i);
		serverPollInterval = i;

		i = ClientSendTimeout;
		Library.ReadInt(section, "ClientSendTimeout", ref i);
		clientSendTimeout = i;

		i = ClientAcceptTimeout;
		Library.ReadInt(section, "ClientAcceptTimeout", ref i);
		clientAcceptTimeout = i;

		i = ServerTotalTimeout;
		Library.ReadInt(section, "ServerTotalTimeout", ref i);
		serverTotalTimeout = i;

		i = ServerSendTimeout;
		Library.ReadInt(section, "ServerSendTimeout", ref i);
		serverSendTimeout = i;

		i = ServerAcceptTimeout;
		Library.ReadInt(section, "ServerAcceptTimeout", ref i);
		serverAcceptTimeout = i;

		i = MessageTotalTimeout;
		Library.ReadInt(section, "MessageTotalTimeout", ref i);
		messageTotalTimeout = i;

		i = MessageTimeout;
		Library.ReadInt(section, "MessageTimeout", ref i);
		messageTimeout = i;

		i = MessageServiceInterval;
		Library.ReadInt(section, "MessageServiceInterval", ref i);
		messageServiceInterval = i;

		i = StartConnectAttempt;
		Library.ReadInt(section, "StartConnectAttempt", ref i);
		startConnectAttempt = i;

		i = StartConnectTimeout;
		Library.ReadInt(section, "StartConnectTimeout", ref i);
		startConnectTimeout = i;

		// This reads the "AMPQConnectionString" element; the AmqpConnectionString property is not
		// assigned here.
		string? s = null;
		Library.ReadString(section, "AMPQConnectionString", ref s);

		// A new factory is built only when a non-empty string was read; otherwise any earlier
		// factory is kept.
		if (!string.IsNullOrEmpty(s))
		{
			AmqpConnectionFactory = new ConnectionFactory();

			// Keys come back lower-cased, so "Server=host;User=u;Password=p" matches the lookups
			// below. If any of the three keys is absent, the dictionary indexer throws
			// KeyNotFoundException.
			Dictionary<string, string> d = ParseConnectionString(s!);

			AmqpConnectionFactory.HostName = d["server"];
			AmqpConnectionFactory.UserName = d["user"];
			AmqpConnectionFactory.Password = d["password"];
		}

		// s is reset to null before each read, so every read starts from null rather than from the
		// previous string.
		s = null;
		Library.ReadString(section, "Account2LoadPMUData", ref s);
		// These settings are stored on other types' statics instead of on this class.
		PMU2Server.Account2LoadPMUData = s;

		s = null;
		Library.ReadString(section, "DadataApiKey", ref s);
		DataXmlProcessor.DadataApiKey = s;

		s = null;
		Library.ReadString(section, "RegionCode", ref s);
		DataXmlProcessor.RegionCode = s;

		// Everything read has already been stored in statics, so nothing is returned to the
		// configuration system.
		return null;
	}

    /// <summary>
    /// Parses a "key=value;key=value" string into a dictionary with trimmed, lower-cased keys and
    /// trimmed values; empty segments between semicolons are skipped.
    /// </summary>
    private Dictionary<string, string> ParseConnectionString(string from)
    {
        Dictionary<string, string> result = new();

        foreach (String s in from.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
        {
            // The limit of 2 splits only at the first "=", so "Password=a=b" yields the value
            // "a=b". A segment without "=" leaves pair with one element, and pair[1] then throws
            // IndexOutOfRangeException.
            String[] pair = s.Split(new string[] { "=" }, 2, StringSplitOptions.None);
            // If a key appears twice, the later value overwrites the earlier one.
            result[pair[0].Trim().ToLower()] = pair[1].Trim();
        }

        return result;
    }
}
