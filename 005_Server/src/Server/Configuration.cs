/*
 * Reads a custom XML configuration section into static settings that the rest of the server reads
 * directly: timeouts and intervals, feature flags, trace switches and an AMQP connection factory.
 * The configuration system calls Create with the section's XML node, and Create overwrites the
 * static defaults declared here with whatever XmlHelper reads. Because Create returns null,
 * callers never get a section object and must read the static properties instead. Values read
 * before Create runs are the defaults from the field initializers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Security.Permissions;
using System.Configuration;

using RabbitMQ.Client;
using VCLib.Common;

namespace MELSAREL.Server
{
	public class Configuration : IConfigurationSectionHandler
	{
		#region Export fields
		private static bool _StateDiagramEnabled = false;
		public static bool StateDiagramEnabled
		{
			get { return _StateDiagramEnabled; }
		}
		private static bool _CallCenterEnabled = false;
		public static bool CallCenterEnabled
		{
			get { return _CallCenterEnabled; }
		}

		private static int _ServerPollInterval = 3000;
		public static int ServerPollInterval
		{
			get { return _ServerPollInterval; }
			set { _ServerPollInterval = value; }
		}

		private static int _ClientSendTimeout = 30000;
		public static int ClientSendTimeout
		{
			get { return _ClientSendTimeout; }
			set { _ClientSendTimeout = value; }
		}

		private static int _ClientAcceptTimeout = 60000;
		public static int ClientAcceptTimeout
		{
			get { return _ClientAcceptTimeout; }
			set { _ClientAcceptTimeout = value; }
		}

		private static int _ServerTotalTimeout = 180000;
		public static int ServerTotalTimeout
		{
			get { return _ServerTotalTimeout; }
			set { _ServerTotalTimeout = value; }
		}

		private static int _ServerSendTimeout = 35000;
		public static int ServerSendTimeout
		{
			get { return _ServerSendTimeout; }
			set { _ServerSendTimeout = value; }
		}

		private static int _ServerAcceptTimeout = 65000;
		public static int ServerAcceptTimeout
		{
			get { return _ServerAcceptTimeout; }
			set { _ServerAcceptTimeout = value; }
		}

		private static int _MessageTotalTimeout = 300000;
		public static int MessageTotalTimeout
		{
			get { return _MessageTotalTimeout; }
			set { _MessageTotalTimeout = value; }
		}

		/// <summary>
		/// Unlike the other timeouts this field has no initializer, so it stays 0 unless the
		/// section sets it; the same holds for _MessageServiceInterval.
		/// </summary>
		private static int _MessageTimeout;
		public static int MessageTimeout
		{
			get { return _MessageTimeout; }
			set { _MessageTimeout = value; }
		}

		private static int _MessageServiceInterval;
		public static int MessageServiceInterval
		{
			get { return _MessageServiceInterval; }
			set { _MessageServiceInterval = value; }
		}

		private static int _StartConnectAttempt = 3;
		public static int StartConnectAttempt
		{
			get { return _StartConnectAttempt; }
			set { _StartConnectAttempt = value; }
		}

		private static int _StartConnectTimeout = 5000;
		public static int StartConnectTimeout
		{
			get { return _StartConnectTimeout; }
			set { _StartConnectTimeout = value; }
		}

		/// <summary>
		/// These switch names are looked up in the application's diagnostics configuration, and the
		/// Enabled value of each switch is exposed through the trace properties below.
		/// </summary>
		private static readonly BooleanSwitch StateDiagramEnabledBoolSwitch
			= new BooleanSwitch("TraceCallCenter", "Записывает в лог сообщения Call-центра.");

		private static readonly BooleanSwitch CreateCallCenterGraphBoolSwitch
			= new BooleanSwitch("TraceMessageService", "Записывает в лог сообщения сервиса сообщений.");

		public static bool CallCenterTraceEnabled
		{
			get { return StateDiagramEnabledBoolSwitch.Enabled; }
		}

		public static bool MessageServiceTraceEnabled
		{
			get { return CreateCallCenterGraphBoolSwitch.Enabled; }
		}

		private static int _MessageServiceNumberOfWorkerThreads = 1;
		public static int MessageServiceNumberOfWorkerThreads
		{
			get { return _MessageServiceNumberOfWorkerThreads; }
			set { _MessageServiceNumberOfWorkerThreads = value; }
		}
		#endregion

		#region AMPQ Connection
		/// <summary>
		/// Stays null until Create finds a non-empty connection string, and the setter is private
		/// so only Create assigns it.
		/// </summary>
		internal static ConnectionFactory ConnectionFactory { get; private set; }
		public static string AmqpConnectionString { get; set; }
		#endregion

		public object Create(object parent, object configContext, XmlNode section)
		{
			XmlHelper.SelectBoolNode(section, "StateDiagramEnabled", ref _StateDiagramEnabled, "value");
			XmlHelper.SelectBoolNode(section, "CCEnabled", ref _CallCenterEnabled, "value");

			// Properties cannot be passed by ref, so each setting is copied to a local, passed to
			// XmlHelper, and then written back through its setter.
			int intX = ServerPollInterval;
			XmlHelper.SelectIntNode(section, "ServerPollInterval", ref intX);
			ServerPollInterval = intX;

			intX = ClientSendTimeout;
			XmlHelper.SelectIntNode(section, "ClientSendTimeout", ref intX);
			ClientSendTimeout = intX;

			intX = ClientAcceptTimeout;
			XmlHelper.SelectIntNode(section, "ClientAcceptTimeout", ref intX);
			ClientAcceptTimeout = intX;

			intX = ServerTotalTimeout;
			XmlHelper.SelectIntNode(section, "ServerTotalTimeout", ref intX);
			ServerTotalTimeout = intX;

			intX = ServerSendTimeout;
			XmlHelper.SelectIntNode(section, "ServerSendTimeout", ref intX);
			ServerSendTimeout = intX;

			intX = ServerAcceptTimeout;
			XmlHelper.SelectIntNode(section, "ServerAcceptTimeout", ref intX);
			ServerAcceptTimeout = intX;

			intX = MessageTotalTimeout;
			XmlHelper.SelectIntNode(section, "MessageTotalTimeout", ref intX);
			MessageTotalTimeout = intX;

			intX = MessageTimeout;
			XmlHelper.SelectIntNode(section, "MessageTimeout", ref intX);
			MessageTimeout = intX;

			intX = MessageServiceInterval;
			XmlHelper.SelectIntNode(section, "MessageServiceInterval", ref intX);
			MessageServiceInterval = intX;

			intX = StartConnectAttempt;
			XmlHelper.SelectIntNode(section, "StartConnectAttempt", ref intX);
			StartConnectAttempt = intX;

			intX = StartConnectTimeout;
			XmlHelper.SelectIntNode(section, "StartConnectTimeout", ref intX);
			StartConnectTimeout = intX;

			string amqpString = null;
			XmlHelper.SelectStringNode(section, "AMPQConnectionString", ref amqpString);
			// With a null or empty string, ConnectionFactory is left as it was: null on the first
			// load, or the factory from an earlier Create call.
			if (!string.IsNullOrEmpty(amqpString))
			{
				ConnectionFactory = new ConnectionFactory();

				// The indexer throws KeyNotFoundException if the string lacks any of the keys
				// server, user or password, so all three must be present.
				Dictionary<string, string> connStrDict = ProcessConnStr(amqpString);
				ConnectionFactory.HostName = connStrDict["server"];
				ConnectionFactory.UserName = connStrDict["user"];
				ConnectionFactory.Password = connStrDict["password"];
            }

            string systemUser = null;
            XmlHelper.SelectStringNode(section, "Account2LoadPMUData", ref systemUser);
            AmqpConnectionString = systemUser;

            return null;
        }

        /// <summary>
        /// Splits the string into key/value pairs; for example, "Server = mq1;
        /// User=u;Password=a=b;" yields server→"mq1", user→"u" and password→"a=b".
        /// </summary>
        private Dictionary<string, string> ProcessConnStr(string s)
        {
            var collection = new Dictionary<string, string>();
            // RemoveEmptyEntries drops the empty piece after a trailing ';' or between ";;".
            var pairs = s.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var pair in pairs)
            {
                // The split limit of 2 breaks each pair at the first '=' only, so a value that
                // contains '=' stays whole.
                var arr = pair.Split(new string[] { "=" }, 2, StringSplitOptions.None);
                // Keys are trimmed and lower-cased, so "Server" and "SERVER" match the same
                // lookup. A repeated key overwrites the earlier one, and a piece with no '=' maps
                // to an empty string.
                collection[arr[0].Trim().ToLower()] = arr.Length > 1 ? arr[1].Trim() : string.Empty;
            }
            return collection;
        }
    }
}
