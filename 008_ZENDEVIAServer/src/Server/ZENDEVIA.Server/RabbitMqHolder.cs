/*
 * Moves messages between RabbitMQ queues and the server's processing pipeline, in both directions.
 * For sending, a worker thread keeps polling stored send-object entities and publishes each one.
 * It records the outcome in the entity's State and saves all of them in one batch. For receiving,
 * LoadConfiguration builds one TextFieldSet per queue from the "AMPQ" app setting. StartListeners
 * turns each TextFieldSet into a polling, RPC-subscription or push-consumer listener. Every
 * listener wraps a delivery in a BasicGetResult, runs it as a Process, and acks or nacks it
 * depending on whether PostProcess returns boolean true.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.Server;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.MessagePatterns;
using RabbitMessage = Zendevia.Messaging.RabbitSendObject;
using RabbitReceivedMessage = Rabbit.Messaging.RabbitReceiveObject;
using Processing;
using TextFields;
using Threading2;
using RpcServices;
using Entries;
using ServerState;

namespace ZENDEVIA.Server
{
	/// <summary>
	/// Holder keyed by queue name. Each entry in innerHashtable is a TextFieldSet with Part1=queue,
	/// Part2=server, Part3=user, Part4=password, Part5=process name, Part6=fetch mode and
	/// Part7=error exchange.
	/// </summary>
	public sealed class RabbitMqHolder : ProcessHolderBase<string, TextFieldSet>
	{
		/// <summary>
		/// Set only by the "ConsumerMode" feature in StartListeners. Read only when a queue has no
		/// fetchmode, to pick between push and polling listeners.
		/// </summary>
		private bool m_ConsumerMode = false;
		private List<IMessageListener> m_ConsumerMessageReceiveThreads;
		/// <summary>
		/// Assigned by the constructor, so the most recently constructed holder is the one
		/// SendObjectThread reads its settings section from.
		/// </summary>
		public static RabbitMqHolder Instance;
		private SendObjectThread m_SendObjectThread = new SendObjectThread();
		public RabbitMqHolder()
			: base("Холдер взаимодействия с AMPQ Rabbit")
		{
			Instance = this;
		}

		/// <summary>
		/// Publishes one stored send-object over a fresh connection and channel opened for this
		/// message alone. It sets State to 1 and SendDateTime on success, and State to 2 when
		/// BasicPublish throws. Failures while connecting or building properties are outside the
		/// inner try and reach the caller instead.
		/// </summary>
		static void ReceiveProcess(RabbitMessage p_Message)
		{
			// The stored ContentEncoding name selects the encoding when present. The same
			// encoding's WebName (for UTF-8, "utf-8") is written back into the AMQP properties so
			// the receiver can decode the body.
			Encoding l_MessageEncoding = Encoding.UTF8;
			if (!String.IsNullOrEmpty((string)p_Message.ContentEncoding.Value))
			{
				l_MessageEncoding = Encoding.GetEncoding((string)p_Message.ContentEncoding.Value);
			}
			byte[] l_Buffer = l_MessageEncoding.GetBytes((string)p_Message.Content.Value);
			ConnectionFactory l_ConnectionFactory = RabbitMQExtension.CreateBasicConnectionFactory();
			using (IConnection l_Connection = l_ConnectionFactory.CreateConnection())
			using (IModel l_Model = l_Connection.CreateModel())
			{
				IBasicProperties l_BasicProperties_1 = l_Model.CreateBasicProperties();
				// Seconds since the Unix epoch, truncated by the cast: an instant 1.5 days after
				// the epoch gives 129600.
				l_BasicProperties_1.Timestamp = new AmqpTimestamp((long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
				// Persistent marks the message with delivery mode 2, so a durable queue keeps it
				// across broker restarts.
				l_BasicProperties_1.Persistent = true;
				// Only a null id is replaced by a generated one; an empty string is sent as it is.
				l_BasicProperties_1.MessageId = (string)p_Message.MessageId.Value ?? p_Message.GenerateMessageId();
				l_BasicProperties_1.AppId = "Cyrizo.ZENDEVIA";
				l_BasicProperties_1.ContentType = "Xml";
				l_BasicProperties_1.Headers = null;
				l_BasicProperties_1.Type = (string)p_Message.Type.Value;
				l_BasicProperties_1.UserId = l_ConnectionFactory.UserName;
				if (!String.IsNullOrEmpty((string)p_Message.CorrelationId.Value))
				{
					l_BasicProperties_1.CorrelationId = (string)p_Message.CorrelationId.Value;
				}
				l_BasicProperties_1.ContentEncoding = l_MessageEncoding.WebName;
				try
				{
					// With a routing key, QueueName is used as the exchange name. Without one, the
					// message goes to the default exchange with QueueName as routing key, which
					// AMQP delivers straight to the queue of that name.
					if (!String.IsNullOrEmpty((string)p_Message.RoutingKey.Value))
					{
						l_Model.BasicPublish((string)p_Message.QueueName.Value, (string)p_Message.RoutingKey.Value, l_BasicProperties_1, l_Buffer);
						p_Message.State.Value = 1;
						p_Message.SendDateTime.Value = DateTime.Now;
					}
					else
					{
						l_Model.BasicPublish(String.Empty, (string)p_Message.QueueName.Value, l_BasicProperties_1, l_Buffer);
						p_Message.State.Value = 1;
						p_Message.SendDateTime.Value = DateTime.Now;
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.LogException("RabbitSendObjectThread: " + ex.ToString(), "RabbitMQHolder");
					p_Message.State.Value = 2;
				}
			}
		}
		/// <summary>
		/// Loads up to p_Count send-object entities matching p_Condition, publishes them one by one
		/// through ReceiveProcess, then saves them together. A null condition loads without a
		/// filter. The thread is flagged active for the whole run and cleared in the finally block
		/// even on failure.
		/// </summary>
		public static void ProcessSendQueue(QueryCondition p_Condition, int p_Count)
		{
			try
			{
				ServerContext.SetThreadActive(true);
				CodeTypeId l_Request = new CodeTypeId("ZENDEVIA.RABBIT_SEND_OBJECT");
				ItemList l_Items;

				if (p_Condition != null)
				{
					// The caller's condition is nested inside a new QueryCondition before being
					// attached, so the request owns its own top-level condition.
					QueryCondition l_Condition = new QueryCondition();
					l_Condition.Add(p_Condition);
					((IQueryRequest)l_Request).Condition = l_Condition;
				}

				l_Request.AttachProcess(new ProcessInfo());
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.ObjectIdKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.QueueNameKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.RoutingKeyName));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.ContentKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.TypeKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.StateKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.ContentEncodingKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.ContentKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.MessageIdKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.CorrelationIdKey));
				l_Request.Fields.Add(new ParameterSet(RabbitMessage.SendDateTimeKey));
				((IQueryRequest)l_Request).Top = p_Count;
				l_Request.AddOrder(RabbitMessage.CreateDateTimeKey, false);

				l_Items = l_Request.Execute();

				if (l_Items != null && l_Items.Count() > 0)
				{
					List<Process> l_SaveProcesses = new List<Process>();
					// An exception escaping ReceiveProcess, for example a failed connection, stops
					// the whole loop, leaving later messages for the next call. The finally block
					// still queues the current message's save, so every message reached so far,
					// including the failing one, is saved.
					foreach (ProcessItem l_Item in l_Items)
					{
						RabbitMessage l_Message = (RabbitMessage)l_Item;
						try
						{
							try
							{
								ReceiveProcess(l_Message);
							}
							catch (Exception ex)
							{
								Logger.Instance.LogException("RabbitSendObjectThread: " + ex.ToString(), "RabbitMQHolder");
								break;
							}
						}
						finally
						{
							l_SaveProcesses.Add(l_Message.GetSaveProcess());
						}
					}
					// All saves go through one batch process, so State and SendDateTime for the
					// whole run are written together.
					if (l_SaveProcesses.Count > 0)
					{
						SystemContainer.Instance.Resolve<IProcessingObject>().Execute(ProcessHelper.CreateBatch(l_SaveProcesses));
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.LogException("RabbitSendObjectThread: " + ex.ToString(), "RabbitMQHolder");
			}
			finally
			{
				ServerContext.SetThreadActive(false);
			}
		}

		void SendObject(string hostName, string userName, string password, string virtualHost, string exchange, string typeName, string objectID)
		{
		}
		/// <summary>
		/// Adds the two receive process names to the base list. Only "RabbitReceiveObject" has
		/// handling in ExecuteProcess.
		/// </summary>
		public override List<ProcessDescriptor> GetProcesses()
		{
			List<ProcessDescriptor> result = base.GetProcesses();
			result.Add(new ProcessDescriptor("RabbitReceiveObject", (string)null));
			result.Add(new ProcessDescriptor("RabbitReceivePIOObject", (string)null));
			return result;
		}

		/// <summary>
		/// Splits "key=value;key=value" into a dictionary. Keys are trimmed and lower-cased and
		/// values trimmed. Only the first '=' splits, so "password=a=b" yields "a=b". A part with
		/// no '=' gets an empty value, and a repeated key keeps its last value.
		/// </summary>
		private static Dictionary<string, string> ParceParameter(string l_QueueProcessName)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			string[] l_Parameters = l_QueueProcessName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string l_Parameter in l_Parameters)
			{
				string[] l_KeyValue = l_Parameter.Split(new string[] { "=" }, 2, StringSplitOptions.None);
				result[l_KeyValue[0].Trim().ToLower()] = l_KeyValue.Length > 1 ? l_KeyValue[1].Trim() : String.Empty;
			}
			return result;
		}

		/// <summary>
		/// Reads the "AMPQ" setting as queue definitions separated by '|', each in ParceParameter's
		/// format. For example, "queue=q1;server=h1;user=u;password=p;fetchmode=rpc" gives
		/// Part1=q1, Part2=h1, Part5="RabbitMQCommand", Part6="rpc" and Part7=null.
		/// </summary>
		protected override void LoadConfiguration()
		{
			this.FillQueueProperties();

			string l_ConsumerModeCoordinator = ConfigurationManager.AppSettings["AMPQ"];

			if (!string.IsNullOrEmpty(l_ConsumerModeCoordinator))
			{
				string[] l_ArrQueues = l_ConsumerModeCoordinator.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

				IDictionary<string, TextFieldSet> l_ReceiverProperties_dic = new Dictionary<string, TextFieldSet>(l_ArrQueues.Length);

				foreach (var l_Queue in l_ArrQueues)
				{
					Dictionary<string, string> l_KeyValue = ParceParameter(l_Queue);
					string l_ProcessName = l_KeyValue.ContainsKey("process") ? l_KeyValue["process"] : "RabbitMQCommand";
					string l_ErrorExchange = l_KeyValue.ContainsKey("errorexchange") ? l_KeyValue["errorexchange"] : null;
					// queue, server, user and password are required: a missing key makes the
					// dictionary indexer throw. A queue name repeated in two entries makes Add
					// throw.
					string l_QueueName = l_KeyValue["queue"];
					// An absent fetchmode stays null, which lets ConsumerMode choose the listener.
					// "fetchmode=" with no value gives an empty string, which
					// AllocateConsumerRecieverThread rejects.
					string l_FetchMode = l_KeyValue.ContainsKey("fetchmode") ? l_KeyValue["fetchmode"] : null;

					l_ReceiverProperties_dic.Add(l_QueueName,
						new TextFieldSet { Part1 = l_QueueName, Part2 = l_KeyValue["server"], Part3 = l_KeyValue["user"], Part4 = l_KeyValue["password"], Part5 = l_ProcessName, Part6 = l_FetchMode, Part7 = l_ErrorExchange });
				}
				// The freshly built dictionary replaces innerHashtable as a whole instead of being
				// merged into it.
				innerHashtable = l_ReceiverProperties_dic;
				return;
			}

			// With no AMPQ setting, existing entries are dropped only while the holder is
			// inactive.
			if (this.State == Started.Inactive)
			{
				innerHashtable.Clear();
			}
		}

		protected override void ClearListeners()
		{
			base.ClearListeners();
			m_ConsumerMessageReceiveThreads = null;
		}
		/// <summary>
		/// Features must be parsed before the listener loop, because AllocateConsumerRecieverThread
		/// reads m_ConsumerMode. The setting is a '|'-separated list compared case-insensitively,
		/// for example "SendObjectThread|ConsumerMode".
		/// </summary>
		protected override void StartListeners()
		{
			this.StartHolderThreads();
			string l_Features = HolderSettings.Current.GetSection(new HolderSettingsKey("ZENDEVIA", HolderTypeInfo.Get(this.GetType()).Code)).GetString("Features");
			bool l_SendObjectThread_Active = false;
			if (l_Features != null)
			{
				foreach (string pr in l_Features.Split(new char[] { '|' }))
				{
					if (String.Compare(pr, "SendObjectThread", true) == 0)
					{
						l_SendObjectThread_Active = true;
					}
					else if (String.Compare(pr, "ConsumerMode", true) == 0)
					{
						m_ConsumerMode = true;
					}
				}
			}
			if (!l_SendObjectThread_Active)
			{
				m_SendObjectThread.Disable();
			}
			m_ConsumerMessageReceiveThreads = new List<IMessageListener>(innerHashtable.Count);

			// A queue whose listener fails to build or start is logged and left out of the list,
			// so StopListeners never sees it. The remaining queues still start.
			foreach (TextFieldSet p in innerHashtable.Values)
			{
				try
				{
					IMessageListener l_HolderThread = AllocateConsumerRecieverThread(p.Part1, p.Part2, p.Part3, p.Part4, p.Part5, p.Part6, p.Part7);
					l_HolderThread.Start2();

					m_ConsumerMessageReceiveThreads.Add(l_HolderThread);
				}
				catch (Exception ex)
				{
					Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: Ошибка старта слушателя ({1}).", p.Part1, ex.ToString()));
				}
			}
		}
		/// <summary>
		/// Listeners are stopped one after another, each allowed up to 60 seconds, so shutdown can
		/// take up to a minute per queue.
		/// </summary>
		protected override void StopListeners()
		{
			m_SendObjectThread.Stop();

			foreach (var item in m_ConsumerMessageReceiveThreads)
			{
				item.Stop(TimeSpan.FromSeconds(60d));
			}

			this.StopHolderThreads();
		}
		/// <summary>
		/// Maps the fetch mode, case-insensitively, to a listener class: "rpc" gives
		/// SubscriptionListener, "consumer" gives ConsumerListener, and "loop" gives
		/// PollingListener. Null defers to the ConsumerMode feature. Any other value throws, and
		/// StartListeners catches and logs that.
		/// </summary>
		IMessageListener AllocateConsumerRecieverThread(string queueName, string hostName, string userName, string password, string processName, string fetchMode, string errorExchange)
		{
			IMessageListener result;

			if (fetchMode == null)
			{
				if (m_ConsumerMode)
				{
					result = new ConsumerListener(hostName, userName, password, null, queueName, processName, errorExchange);
				}
				else
				{
					result = new PollingListener(hostName, userName, password, null, queueName, processName, errorExchange);
				}
			}
			else if ("rpc".Equals(fetchMode, StringComparison.InvariantCultureIgnoreCase))
			{
				result = new SubscriptionListener(hostName, userName, password, null, queueName, processName, errorExchange);
			}
			else if ("consumer".Equals(fetchMode, StringComparison.InvariantCultureIgnoreCase))
			{
				result = new ConsumerListener(hostName, userName, password, null, queueName, processName, errorExchange);
			}
			else if ("loop".Equals(fetchMode, StringComparison.InvariantCultureIgnoreCase))
			{
				result = new PollingListener(hostName, userName, password, null, queueName, processName, errorExchange);
			}
			else
			{
				throw new Exception(String.Format("Значение параметра FetchMode={0} указанно не верно, возможные значения rpc|consumer|loop.", fetchMode));
			}
			return result;
		}
		/// <summary>
		/// Turns a delivered message into a ZENDEVIA.RABBIT_RECEIVE_OBJECT entity and attaches its
		/// save as a subprocess. Only the "RabbitReceiveObject" process name is handled; for any
		/// other name this method does nothing. p_Process.Value must be a BasicGetResult, which is
		/// what both the polling and consumer listeners supply.
		/// </summary>
		public override void ExecuteProcess(Process p_Process, ProcessOutput p_ProcessOutput)
		{
			if (String.Equals(p_Process.ProcessDefinitionName, "RabbitReceiveObject", StringComparison.InvariantCultureIgnoreCase))
			{
				BasicGetResult basicGetResult = (BasicGetResult)p_Process.Value;
				RabbitReceivedMessage l_Message = (RabbitReceivedMessage)EntityFactory.CreateEntity("ZENDEVIA.RABBIT_RECEIVE_OBJECT", true);
				l_Message.AppId.Value = basicGetResult.BasicProperties.AppId;
				l_Message.ClusterId.Value = basicGetResult.BasicProperties.ClusterId;
				l_Message.ContentType.Value = basicGetResult.BasicProperties.ContentType;
				l_Message.CorrelationId.Value = basicGetResult.BasicProperties.CorrelationId;
				l_Message.DeliveryMode.Value = basicGetResult.BasicProperties.DeliveryMode;
				l_Message.Expiration.Value = basicGetResult.BasicProperties.Expiration;
				l_Message.Priority.Value = basicGetResult.BasicProperties.Priority;
				l_Message.MessageId.Value = basicGetResult.BasicProperties.MessageId;
				l_Message.Exchange.Value = basicGetResult.Exchange;
				l_Message.RoutingKey.Value = basicGetResult.RoutingKey;
				// DeliveryTag and MessageCount arrive unsigned and are cast to the entity's signed
				// field types.
				l_Message.DeliveryTag.Value = (long)basicGetResult.DeliveryTag;
				l_Message.MessageCount.Value = (int)basicGetResult.MessageCount;
				l_Message.Redelivered.Value = basicGetResult.Redelivered;
				l_Message.Description.Value = "";
				l_Message.Error.Value = null;
				l_Message.MessageType.Value = basicGetResult.BasicProperties.Type;
				l_Message.UserId.Value = basicGetResult.BasicProperties.UserId;
				l_Message.ReplyTo.Value = basicGetResult.BasicProperties.ReplyTo;
				l_Message.ReceiveDateTime.Value = DateTime.Now;
				l_Message.ResponseText.Value = "";
				l_Message.ContentEncoding.Value = basicGetResult.BasicProperties.ContentEncoding;
				// An unknown encoding name makes GetEncoding throw. That exception reaches the
				// listener, which nacks the message.
				Encoding l_MessageEncoding = Encoding.UTF8;
				if (!String.IsNullOrEmpty((string)l_Message.ContentEncoding.Value))
				{
					l_MessageEncoding = Encoding.GetEncoding(basicGetResult.BasicProperties.ContentEncoding);
				}
				l_Message.Body.Value = l_MessageEncoding.GetString(basicGetResult.Body);
				p_Process.AddSubProcess(l_Message.GetSaveProcess());
				// A true result is recorded before the save subprocess has run; PostProcess later
				// decides the boolean the listener acts on.
				p_ProcessOutput.SetResult(p_Process, true);
			}
		}

		/// <summary>
		/// Pull-based listener that drains its queue with BasicGet, without automatic
		/// acknowledgement, on its own worker thread. Automatic recovery is turned off, so each
		/// DoWork cycle opens and closes its own connection.
		/// </summary>
		private class PollingListener : WorkerThread, IMessageListener
		{
			protected string HostName;
			protected string UserName;
			protected string Password;
			protected string VirtualHost;
			private string m_QueueName;
			protected string ProcessName;
			protected string ErrorExchange;
			protected ConnectionFactory ConnectionFactory;

			public string GetQueueName()
			{
				return m_QueueName;
			}
			protected void SetQueueName(string value)
			{
				m_QueueName = value;
			}

			public PollingListener(string hostName, string userName, string password, string virtualHost, string queueName, string processName, string errorExchange)
				: base("RabbitMQHolderThread")
			{
				HostName = hostName;
				UserName = userName;
				Password = password;
				VirtualHost = virtualHost;
				SetQueueName(queueName);
				ProcessName = processName;
				ErrorExchange = errorExchange;
				ConnectionFactory l_ConnectionFactory = new ConnectionFactory();
				l_ConnectionFactory.HostName = hostName;
				l_ConnectionFactory.UserName = userName;
				l_ConnectionFactory.Password = password;
				l_ConnectionFactory.AutomaticRecoveryEnabled = false;
				ConnectionFactory = l_ConnectionFactory;
			}
			/// <summary>
			/// Takes messages until the queue is empty or processing stops, then sleeps 1 second
			/// before reconnecting. A connection failure is logged and delays the next attempt by
			/// 60 seconds.
			/// </summary>
			protected override bool DoWork(out TimeSpan p_ThreadSleep)
			{
				ServerContext.SetThreadActive(true);
				try
				{
					using (IConnection l_Connection = ConnectionFactory.CreateConnection())
					using (IModel l_Model = l_Connection.CreateModel())
					{
						while (IsProcessing)
						{
							BasicGetResult l_BasicGetResult = l_Model.BasicGet(GetQueueName(), false);
							if (l_BasicGetResult == null)
							{
								break;
							}

							try
							{
								Process l_Process = new Process(ProcessName, l_BasicGetResult);
								ProcessOutput l_ProcessOutput = SystemContainer.Instance.Resolve<IProcessingObject>().Execute(l_Process);
								object l_PostResult = SystemContainer.Instance.Resolve<IProcessingObject>().PostProcess(l_ProcessOutput, l_Process);
								// Anything other than a boolean true from PostProcess, including
								// null, counts as failure and goes to ReceiveProcess_Error.
								bool l_ProcessResult = l_PostResult is bool && (bool)l_PostResult;

								try
								{
									if (l_ProcessResult)
									{
										l_Model.BasicAck(l_BasicGetResult.DeliveryTag, false);
									}
									else
									{
										ReceiveProcess_Error(null, l_BasicGetResult, l_Model);
									}
								}
								catch (Exception ex_1)
								{
									if (l_ProcessResult)
									{
										Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: BasicAckException ({1}).", GetQueueName(), ex_1.ToString()));
									}
									else
									{
										Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: BasicNackException ({1}).", GetQueueName(), ex_1.ToString()));
									}
								}
							}
							catch (Exception ex)
							{
								ReceiveProcess_Error(ex, l_BasicGetResult, l_Model);
							}
						}
					}
					p_ThreadSleep = TimeSpan.FromSeconds(1d);
				}
				catch (Exception ex)
				{
					Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: Connection error ({1}).", GetQueueName(), ex));
					p_ThreadSleep = TimeSpan.FromSeconds(60d);
				}
				finally
				{
					ServerContext.SetThreadActive(false);
				}
				return true;
			}

			/// <summary>
			/// Nacks a failed message. With no error exchange, the message is requeued on its own
			/// queue. Otherwise a copy is published to ErrorExchange, using the message Type (or
			/// "") as routing key, and the original is nacked without requeue. That nack is sent
			/// even if the copy could not be published. Every step's failure is added to one log
			/// entry instead of being thrown.
			/// </summary>
			private void ReceiveProcess_Error(Exception ex, BasicGetResult l_BasicGetResult, IModel l_Model)
			{
				StringBuilder l_ErrorMessage = new StringBuilder();
				l_ErrorMessage.AppendFormat("RabbitMQHolder: Message Nack. Queue=[{0}]. MessageType=[{1}].", GetQueueName(), l_BasicGetResult.BasicProperties.Type);
				if (ex != null)
				{
					l_ErrorMessage.AppendFormat("ProcessException: ({0}).", ex.ToString());
				}
				bool l_Requeue = String.IsNullOrEmpty(ErrorExchange);
				if (!l_Requeue)
				{
					l_ErrorMessage.AppendFormat("BasicPublish MessageType [{0}] on Exchange [{1}]",
						l_BasicGetResult.BasicProperties.Type, ErrorExchange);
					try
					{
						// The copy's UserId is replaced by the user name from RabbitMQExtension's
						// basic factory before it is republished.
						l_BasicGetResult.BasicProperties.UserId = RabbitMQExtension.CreateBasicConnectionFactory().UserName;
						l_Model.BasicPublish(ErrorExchange, l_BasicGetResult.BasicProperties.Type ?? string.Empty, l_BasicGetResult.BasicProperties, l_BasicGetResult.Body);
					}
					catch (Exception ex_2)
					{
						l_ErrorMessage.AppendFormat("BasicPublishException MessageType [{0}], on Exchange [{1}]: ({2})",
							l_BasicGetResult.BasicProperties.Type, ErrorExchange, ex_2.ToString());
					}
				}
				try
				{
					l_Model.BasicNack(l_BasicGetResult.DeliveryTag, false, l_Requeue);
				}
				catch (Exception ex_1)
				{
					l_ErrorMessage.AppendFormat("BasicNackException on Queue [{0}]: ({1})", GetQueueName(), ex_1.ToString());
				}
				Logger.Instance.LogError(l_ErrorMessage.ToString());
			}
			public virtual void Stop(TimeSpan p_Timeout)
			{
				if (!this.StopThread(p_Timeout))
				{
					Logger.Instance.LogError("RabbitMQHolder: OnStop. MessageReceiveThread exit timeout.");
				}
			}
			void IMessageListener.Start2()
			{
				this.Start();
			}
		}

		/// <summary>
		/// RPC-style listener that hands its queue to a ProcessRpcServer over a Subscription.
		/// MainLoop blocks until the subscription ends or the connection fails, after which the
		/// next cycle starts 10 seconds later.
		/// </summary>
		private class SubscriptionListener : PollingListener
		{
			/// <summary>
			/// Replaced each cycle and read by Stop, which may run on another thread.
			/// </summary>
			private ProcessRpcServer m_RPCProcessor;

			public SubscriptionListener(string hostName, string userName, string password, string virtualHost, string queueName, string processName, string errorExchange)
				: base(hostName, userName, password, virtualHost, queueName, processName, errorExchange)
			{
			}
			protected override bool DoWork(out TimeSpan p_ThreadSleep)
			{
				try
				{
					using (IConnection l_Connection = ConnectionFactory.CreateConnection())
					using (IModel l_Model = l_Connection.CreateModel())
					{
						Subscription l_Subscription = new Subscription(l_Model, GetQueueName());
						m_RPCProcessor = new ProcessRpcServer(l_Subscription);
						m_RPCProcessor.ProcessName = ProcessName;
						m_RPCProcessor.ResponseQueue = ConnectionFactory.UserName;
						m_RPCProcessor.MainLoop();
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: Connection error ({1}).", GetQueueName(), ex));
				}
				p_ThreadSleep = TimeSpan.FromSeconds(10d);
				return true;
			}
			/// <summary>
			/// Closing the RPC server first lets the blocked MainLoop return, so the worker thread
			/// can finish within the timeout.
			/// </summary>
			public override void Stop(TimeSpan p_Timeout)
			{
				m_RPCProcessor?.Close();
				base.Stop(p_Timeout);
			}
		}

		/// <summary>
		/// Push-based listener: the client library calls HandleBasicDeliver for each message, so no
		/// worker thread of its own is needed.
		/// </summary>
		private class ConsumerListener : IBasicConsumer, IMessageListener
		{
			protected string HostName;
			protected string UserName;
			protected string Password;
			protected string VirtualHost;
			private string m_QueueName;
			protected string ProcessName;
			protected string ErrorExchange;
			protected string consumerTag;
			protected bool isConsuming;
			protected ShutdownEventArgs ShutdownArgs;
			private IModel m_Model;
			public EventHandler<ConsumerEventArgs> ConsumerCancelled;

			public string GetQueueName()
			{
				return m_QueueName;
			}
			protected void SetQueueName(string value)
			{
				m_QueueName = value;
			}

			/// <summary>
			/// Guards only the ConsumerCancelled delegate field.
			/// </summary>
			protected readonly object ConsumerLock = new object();

			public ConsumerListener(string hostName, string userName, string password, string virtualHost, string queueName, string processName, string errorExchange)
			{
				HostName = hostName;
				UserName = userName;
				Password = password;
				VirtualHost = virtualHost;
				SetQueueName(queueName);
				ProcessName = processName;
				ErrorExchange = errorExchange;
			}
			/// <summary>
			/// Connects synchronously, so a broker failure throws straight to StartListeners.
			/// Because AutoClose is set, the connection closes once its only channel is disposed,
			/// which is how Stop releases both.
			/// </summary>
			public void Start2()
			{
				ConnectionFactory l_ConnectionFactory = new ConnectionFactory();
				l_ConnectionFactory.HostName = HostName;
				l_ConnectionFactory.UserName = UserName;
				l_ConnectionFactory.Password = Password;
				IConnection l_Connection = l_ConnectionFactory.CreateConnection();
				IModel l_Model = l_Connection.CreateModel();
				l_Connection.AutoClose = true;
				this.Model = l_Model;
				l_Model.BasicConsume(GetQueueName(), false, this);
			}
			/// <summary>
			/// The timeout is ignored: disposing the channel ends consumption at once.
			/// </summary>
			public void Stop(TimeSpan p_Timeout)
			{
				Model.Dispose();
			}
			public IModel Model { get { return m_Model; } protected set { m_Model = value; } }

			/// <summary>
			/// Explicit interface event so that subscribers from the client library add and remove
			/// handlers under ConsumerLock.
			/// </summary>
			event EventHandler<ConsumerEventArgs> IBasicConsumer.ConsumerCancelled
			{
				add
				{
					lock (ConsumerLock)
					{
						ConsumerCancelled += value;
					}
				}
				remove
				{
					lock (ConsumerLock)
					{
						ConsumerCancelled -= value;
					}
				}
			}

			public virtual void HandleBasicCancel(string p_ConsumerTag)
			{
				RaiseConsumerCancelled();
			}
			public virtual void HandleBasicCancelOk(string p_ConsumerTag)
			{
				RaiseConsumerCancelled();
			}

			public virtual void HandleBasicConsumeOk(string p_ConsumerTag)
			{
				consumerTag = p_ConsumerTag;
				isConsuming = true;
				Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: BasicConsumeOk ({1}).", GetQueueName(), p_ConsumerTag));
			}
			/// <summary>
			/// Wraps the push delivery in a BasicGetResult, with a message count of 1, so the same
			/// process and ExecuteProcess path serves both polling and push modes. Ack or nack goes
			/// through the listener's single channel.
			/// </summary>
			public virtual void HandleBasicDeliver(string consumerTag,
										  ulong deliveryTag,
										  bool redelivered,
										  string exchange,
										  string routingKey,
										  IBasicProperties proprties,
										  byte[] body)
			{
				ServerContext.SetThreadActive(true);
				try
				{
					IModel model = Model;
					BasicGetResult l_BasicGetResult = new BasicGetResult(deliveryTag, redelivered, exchange, routingKey, 1, proprties, body);
					try
					{
						Process l_Process = new Process(ProcessName, l_BasicGetResult);
						ProcessOutput l_ProcessOutput = SystemContainer.Instance.Resolve<IProcessingObject>().Execute(l_Process);
						object l_PostResult = SystemContainer.Instance.Resolve<IProcessingObject>().PostProcess(l_ProcessOutput, l_Process);
						bool l_ProcessResult = l_PostResult is bool && (bool)l_PostResult;

						try
						{
							if (l_ProcessResult)
							{
								model.BasicAck(l_BasicGetResult.DeliveryTag, false);
							}
							else
							{
								ReceiveProcess_Error(null, l_BasicGetResult, model);
							}
						}
						catch (Exception ex_1)
						{
							if (l_ProcessResult)
							{
								Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: BasicAckException ({1}).", GetQueueName(), ex_1.ToString()));
							}
							else
							{
								Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: BasicNackException ({1}).", GetQueueName(), ex_1.ToString()));
							}
						}
					}
					catch (Exception ex)
					{
						ReceiveProcess_Error(ex, l_BasicGetResult, model);
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: HandleBasicDeliver ({1}).", GetQueueName(), ex));
				}
				finally
				{
					ServerContext.SetThreadActive(false);
				}
			}
			public virtual void HandleModelShutdown(object model, ShutdownEventArgs reason)
			{
				ShutdownArgs = reason;
				RaiseConsumerCancelled();
				Logger.Instance.LogError(String.Format("RabbitMQHolder [{0}]: ModelShutdown ({1}).", GetQueueName(), reason.ToString()));
			}

			/// <summary>
			/// Copies the delegate under the lock, then invokes each handler outside it, so
			/// handlers that subscribe or unsubscribe cannot deadlock on ConsumerLock.
			/// </summary>
			protected virtual void RaiseConsumerCancelled()
			{
				isConsuming = false;

				EventHandler<ConsumerEventArgs> l_onConsumerCancelled;

				lock (ConsumerLock)
				{
					l_onConsumerCancelled = ConsumerCancelled;
				}
				if (l_onConsumerCancelled != null)
				{
					foreach (EventHandler<ConsumerEventArgs> eventHandler in l_onConsumerCancelled.GetInvocationList())
					{
						eventHandler(this, new ConsumerEventArgs(consumerTag));
					}
				}
			}

			/// <summary>
			/// Same nack and error-exchange rules as PollingListener.ReceiveProcess_Error, applied
			/// to the consumer's channel.
			/// </summary>
			private void ReceiveProcess_Error(Exception ex, BasicGetResult l_BasicGetResult, IModel l_Model)
			{
				StringBuilder l_ErrorMessage = new StringBuilder();
				l_ErrorMessage.AppendFormat("RabbitMQHolder: Message Nack. Queue=[{0}]. MessageType=[{1}].", GetQueueName(), l_BasicGetResult.BasicProperties.Type);
				if (ex != null)
				{
					l_ErrorMessage.AppendFormat("ProcessException: ({0}).", ex.ToString());
				}
				bool l_Requeue = String.IsNullOrEmpty(ErrorExchange);
				if (!l_Requeue)
				{
					l_ErrorMessage.AppendFormat("BasicPublish MessageType [{0}] on Exchange [{1}]",
						l_BasicGetResult.BasicProperties.Type, ErrorExchange);
					try
					{
						l_BasicGetResult.BasicProperties.UserId = RabbitMQExtension.CreateBasicConnectionFactory().UserName;
						l_Model.BasicPublish(ErrorExchange, l_BasicGetResult.BasicProperties.Type ?? string.Empty, l_BasicGetResult.BasicProperties, l_BasicGetResult.Body);
					}
					catch (Exception ex_2)
					{
						l_ErrorMessage.AppendFormat("BasicPublishException MessageType [{0}], on Exchange [{1}]: ({2})",
							l_BasicGetResult.BasicProperties.Type,
							ErrorExchange,
							ex_2.ToString());
					}
				}
				try
				{
					l_Model.BasicNack(l_BasicGetResult.DeliveryTag, false, l_Requeue);
				}
				catch (Exception ex_1)
				{
					l_ErrorMessage.AppendFormat("BasicNackException on Queue [{0}]: ({1})", GetQueueName(), ex_1.ToString());
				}
				Logger.Instance.LogError(l_ErrorMessage.ToString());
			}
		}

		/// <summary>
		/// Background sender: each cycle sends stored messages with State 0 or 2, so entries that
		/// ReceiveProcess marked 2 after a failed publish are retried. Entries set to 1 are
		/// skipped.
		/// </summary>
		private class SendObjectThread : WorkerThread
		{
			public SendObjectThread()
				: base("RabbitSendObjectThread")
			{
			}
			protected override bool DoWork(out TimeSpan p_ThreadSleep)
			{
				QueryCondition l_Condition = new QueryCondition(FilterOperation.Or);
				l_Condition.Add(new ConstantNode(RabbitMessage.StateKey, new BooleanConstant(0)));
				l_Condition.Add(new ConstantNode(RabbitMessage.StateKey, new BooleanConstant(2)));
				// Batch size comes from the holder's SentObjectsCount setting and defaults to 100.
				int l_Count = HolderSettings.Current.GetSection(new HolderSettingsKey("ZENDEVIA", HolderTypeInfo.Get(RabbitMqHolder.Instance.GetType()).Code)).GetInt("SentObjectsCount", 100);
				RabbitMqHolder.ProcessSendQueue(l_Condition, l_Count);
				p_ThreadSleep = TimeSpan.FromMilliseconds(ServerSettings.GetSendObjectInterval());
				return true;
			}
		}

		/// <summary>
		/// Common start and stop contract the holder uses for every listener kind; Stop receives
		/// the maximum time to wait for shutdown.
		/// </summary>
		public interface IMessageListener
		{
			string GetQueueName();

			void Start2();

			void Stop(TimeSpan p_Timeout);
		}
	}
}
