using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Process = VCLib.Common.Process;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using ProcessFramework;
using RabbitMQ.Client;
using RabbitMQ.Client.MessagePatterns;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;
using ZENDEVIA.Server;
using ZENDEVIA.ServerApp;

namespace Server.Tests.Messaging
{
    /// <summary>RabbitMqHolder in the running server, against the local broker: each test gives it listeners on queues of its own.</summary>
    [Collection("Server")]
    public sealed class RabbitMqHolderTests : IDisposable
    {
        private readonly ServerFixture server;
        /// <summary>
        /// The test rewrites the running configuration file, and Dispose writes the original text
        /// back.
        /// </summary>
        private readonly string configFile = (string)AppContext.GetData("APP_CONFIG_FILE");
        private readonly string config;
        private readonly IConnection connection;
        private readonly IModel model;
        private readonly List<string> queues = new List<string>();
        private readonly LogProbe log = new LogProbe();

        /// <summary>
        /// Connects to the local broker. The log probe lets tests wait for trace lines the holder
        /// writes.
        /// </summary>
        public RabbitMqHolderTests(ServerFixture server)
        {
            this.server = server;
            config = File.ReadAllText(configFile);
            connection = new ConnectionFactory { HostName = "127.0.0.1", UserName = "guest", Password = "guest" }.CreateConnection();
            model = connection.CreateModel();
            Trace.Listeners.Add(log);
        }

        /// <summary>
        /// Queues are deleted while the model is still open. The configuration is restored last, so
        /// the holder restarts on its original listeners.
        /// </summary>
        public void Dispose()
        {
            Trace.Listeners.Remove(log);
            foreach (string q in queues)
                model.QueueDelete(q);
            connection.Dispose();
            Configure(config);
        }

        private sealed class LogProbe : TraceListener
        {
            /// <summary>
            /// The holder's threads write trace lines while the test reads them, hence a concurrent
            /// queue.
            /// </summary>
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            public override void Write(string message) => Lines.Enqueue(message);
            public override void WriteLine(string message) => Lines.Enqueue(message);
            public bool Has(string text) => Lines.Any(l => l.Contains(text));
        }

        private sealed class UpperCaseProbe : ProcessHandlerBase
        {
            public override List<Entries.ProcessDescriptor> GetProcesses() => new List<Entries.ProcessDescriptor> { new Entries.ProcessDescriptor("RabbitRpcProbe", null) };
            /// <summary>
            /// Replies with the message body read as UTF-8 and upper-cased.
            /// </summary>
            public override void ExecuteProcess(Process process, ProcessOutput output) => output.SetResult(process, Encoding.UTF8.GetString((byte[])process.Value).ToUpperInvariant());
        }

        private string Queue()
        {
            // A unique name keeps tests and runs off each other's queues. The queue is neither
            // durable, exclusive nor auto-deleted, so it stays until Dispose deletes it.
            string q = "zendevia.test." + Guid.NewGuid().ToString("N");
            model.QueueDeclare(q, false, false, false, null);
            queues.Add(q);
            return q;
        }

        /// <summary>Restarts the holder on this configuration file, its AMPQ listeners replaced by those given ("": none), if given.</summary>
        private void Configure(string file, string ampq = null)
        {
            // The holder is stopped before the file is rewritten. Both sections are refreshed and
            // the server section read again, so Start sees the new file.
            RabbitMqHolder.Instance.Stop();
            // Only the value of the AMPQ key is replaced. An empty value leaves no listeners.
            File.WriteAllText(configFile, ampq == null ? file : Regex.Replace(file, "key=\"AMPQ\" value=\"[^\"]*\"", "key=\"AMPQ\" value=\"" + ampq + "\""));
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("ZENDEVIA.Server");
            ConfigurationManager.GetSection("ZENDEVIA.Server");
            RabbitMqHolder.Instance.Start();
        }

        private static string Listener(string queue, string process, string fetchMode, string server = "127.0.0.1")
        {
            // Semicolon-separated key=value pairs. Callers join several listeners with "|" and may
            // append more pairs with ";".
            return "queue=" + queue + ";server=" + server + ";user=guest;password=guest;process=" + process + ";fetchmode=" + fetchMode;
        }

        private static void Until(Func<bool> condition)
        {
            // Up to 200 checks, 100 ms apart (about 20 s), then the condition is asserted.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        private string Publish(string queue, string body)
        {
            IBasicProperties props = model.CreateBasicProperties();
            // The unique MessageId is how the stored row is found. The default exchange routes by
            // queue name.
            props.MessageId = Guid.NewGuid().ToString();
            props.Type = "TestMessage";
            props.ContentEncoding = "utf-8";
            model.BasicPublish("", queue, props, Encoding.UTF8.GetBytes(body));
            return props.MessageId;
        }

        [Fact]
        public void ConsumerAndPollingListenersRunStoreAndAckTheirMessages()
        {
            string consumed = Queue(), polled = Queue();
            Configure(config, Listener(consumed, "RabbitReceiveObject", "consumer") + "|" + Listener(polled, "RabbitReceiveObject", "loop"));
            var sent = new[] { (consumed, Publish(consumed, "<Пакет №1/>")), (polled, Publish(polled, "<Пакет №2/>")) };

            foreach ((string queue, string id) in sent)
            {
                Until(() => server.Query("ZENDEVIA.RABBIT_RECEIVE_OBJECT", "MessageID", id).Count == 1);
                DataRecord stored = server.Query("ZENDEVIA.RABBIT_RECEIVE_OBJECT", "MessageID", id).Single();
                Assert.Equal(queue == consumed ? "<Пакет №1/>" : "<Пакет №2/>", stored["Body"].Value);
                Assert.Equal(queue, stored["RoutingKey"].Value);
                Assert.Equal("TestMessage", stored["Type"].Value);
            }
            // The listeners are removed before counting, so any unacknowledged message would be
            // back in its queue. A count of 0 means both were acked.
            Configure(config, "");
            Assert.All(sent, s => Assert.Equal(0u, model.QueueDeclarePassive(s.Item1).MessageCount));
        }

        [Fact]
        public void FailingMessageIsRejectedToTheErrorExchange()
        {
            string failing = Queue(), errors = Queue();
            // A fanout exchange named like the queue, with the errors queue bound to it, so every
            // rejected message lands there.
            model.ExchangeDeclare(failing, "fanout", false, true, null);
            model.QueueBind(errors, failing, "");
            // A process that does not exist makes the handling fail.
            Configure(config, Listener(failing, "NoSuchProcess", "loop") + ";errorexchange=" + failing);
            string id = Publish(failing, "<Плохой/>");

            Until(() => model.QueueDeclarePassive(errors).MessageCount == 1);
            BasicGetResult rejected = model.BasicGet(errors, true);
            Assert.Equal(id, rejected.BasicProperties.MessageId);
            Assert.Equal("<Плохой/>", Encoding.UTF8.GetString(rejected.Body));
            Until(() => log.Has("Message Nack. Queue=[" + failing + "]"));
            Configure(config, "");
            // The rejected message is neither left in its queue nor stored.
            Assert.Equal(0u, model.QueueDeclarePassive(failing).MessageCount);
            Assert.Empty(server.Query("ZENDEVIA.RABBIT_RECEIVE_OBJECT", "MessageID", id));
        }

        [Fact]
        public void SavedSendObjectIsSentAndMarkedSent()
        {
            string queue = Queue();
            DataRecord message = ObjectDefinition.Get("ZENDEVIA.RABBIT_SEND_OBJECT").CreateNew();
            message["QueueName"].Value = queue;
            message["Content"].Value = "<Заявка/>";
            message["Type"].Value = "Request";
            message["CorrelationId"].Value = "c-1";
            Assert.Empty(server.Run(new Process("Save", message)).Errors);

            // The test takes State 1 as sent and waits for it.
            Until(() => Equals(server.Query("ZENDEVIA.RABBIT_SEND_OBJECT", "RabbitSendObjectID", message.Key).Single()["State"].Value, 1));
            DataRecord sent = server.Query("ZENDEVIA.RABBIT_SEND_OBJECT", "RabbitSendObjectID", message.Key).Single();
            Assert.NotNull(sent["SendDateTime"].Value);
            BasicGetResult got = model.BasicGet(queue, true);
            Assert.Equal("<Заявка/>", Encoding.UTF8.GetString(got.Body));
            Assert.Equal(sent["MessageID"].Value, got.BasicProperties.MessageId);
            // AppId is not set by the saved record, so the holder fills it in.
            Assert.Equal(("Request", "c-1", "Cyrizo.ZENDEVIA", "utf-8"), (got.BasicProperties.Type, got.BasicProperties.CorrelationId, got.BasicProperties.AppId, got.BasicProperties.ContentEncoding));
        }

        [Fact]
        public void RpcRequestGetsTheReplyItsProcessComputes()
        {
            string queue = Queue();
            UpperCaseProbe probe = new UpperCaseProbe();
            // The rpc listener finds RabbitRpcProbe only while the probe is in the container. The
            // finally removes it so other tests never see it.
            ServerHost.GetStarter().Container.Instances.Add(probe);
            try
            {
                Configure(config, Listener(queue, "RabbitRpcProbe", "rpc"));
                SimpleRpcClient client = new SimpleRpcClient(model, queue) { TimeoutMilliseconds = 20000 };
                ProcessOutput reply = JsonConvert.DeserializeObject<ProcessOutput>(Encoding.UTF8.GetString(client.Call(Encoding.UTF8.GetBytes("привет"))));
                Assert.Equal("ПРИВЕТ", reply.Value);
                // The request was taken off the queue, not left waiting.
                Assert.Equal(0u, model.QueueDeclarePassive(queue).MessageCount);
            }
            finally
            {
                ServerHost.GetStarter().Container.Instances.Remove(probe);
            }
        }

        [Fact]
        public void BrokerOutOfReachIsLoggedAndServerKeepsAnswering()
        {
            // Names under .invalid never resolve, so every connection to the broker fails.
            string down = config.Replace("AMPQConnectionString value=\"server=127.0.0.1;", "AMPQConnectionString value=\"server=broker.invalid;");
            Configure(down, string.Join("|", new[] { "loop", "consumer", "rpc" }.Select(m => Listener("q." + m, "RabbitReceiveObject", m, "broker.invalid"))));
            DataRecord message = ObjectDefinition.Get("ZENDEVIA.RABBIT_SEND_OBJECT").CreateNew();
            message["QueueName"].Value = "q.send";
            message["Content"].Value = "<Заявка/>";
            Assert.Empty(server.Run(new Process("Save", message)).Errors);

            // Waits for each listener's own error line and for a line from the sending thread.
            Until(() => new[] { "[q.loop]: Connection error", "[q.rpc]: Connection error", "[q.consumer]: Ошибка старта слушателя", "RabbitSendObjectThread" }.All(log.Has));
            // State stays 0 because the message could not be sent.
            Assert.Equal(0, server.Query("ZENDEVIA.RABBIT_SEND_OBJECT", "RabbitSendObjectID", message.Key).Single()["State"].Value);
        }
    }
}
