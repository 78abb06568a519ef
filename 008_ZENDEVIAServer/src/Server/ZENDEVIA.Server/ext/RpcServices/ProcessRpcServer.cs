/*
 * Answers RPC requests from a RabbitMQ subscription by running the process named in ProcessName on
 * the request body and returning its output as JSON. Replies name ResponseQueue, so both fields
 * must be set before requests arrive.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using VCLib.Server;
using RabbitMQ.Client;
using RabbitMQ.Client.MessagePatterns;

namespace RpcServices
{
    internal class ProcessRpcServer : SimpleRpcServer
    {
        public string ProcessName;
        public string ResponseQueue;

        public ProcessRpcServer(Subscription sub) : base(sub)
        {
        }

        public override byte[] HandleSimpleCall(bool isRedelivered, IBasicProperties requestProperties, byte[] body, out IBasicProperties replyProperties)
        {
            var process = new VCLib.Common.Process(ProcessName, body);
            // Passes the request properties along so the process can read them.
            process.AddParameter("BasicProperties", requestProperties);

            VCLib.Common.ProcessOutput output = SystemContainer.Instance.Resolve<IProcessingObject>().Execute(process);

            replyProperties = m_subscription.Model.CreateBasicProperties();
            // Whole seconds since 1970-01-01, measured from the local clock.
            replyProperties.Timestamp = new AmqpTimestamp((long)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
            replyProperties.Persistent = true;
            replyProperties.AppId = "Cyrizo.APS";
            replyProperties.ContentType = "JSON";
            replyProperties.Headers = null;
            replyProperties.ReplyTo = ResponseQueue;

            // The output is serialized with Json.NET and sent as UTF-8 bytes.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(output));
        }
    }
}
