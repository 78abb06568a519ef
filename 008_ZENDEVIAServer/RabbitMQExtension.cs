using RabbitMQ.Client;

namespace ZENDEVIA.Server
{
    /// <summary>The server's connections to its AMQP broker.</summary>
    public static class RabbitMQExtension
    {
        /// <summary>A connection factory for the broker of the configuration ("AMPQConnectionString": server, user, password).</summary>
        public static ConnectionFactory CreateBasicConnectionFactory()
        {
            ConnectionFactory f = Configuration.AmqpConnectionFactory;
            return new ConnectionFactory { HostName = f.HostName, UserName = f.UserName, Password = f.Password };
        }
    }
}
