using System;
using VCLib.Entities;
using System.Runtime.Serialization;
using DataModel;
using App.Support;

namespace Zendevia.Messaging
{
    /// <summary>
    /// RabbitMQ发送实体
    /// </summary>
    [Serializable]
    public partial class RabbitSendObject : DataEntity
    {
        /// <summary>
        /// Initial Data Object.
        /// </summary>
        public RabbitSendObject() : base("ZENDEVIA.RABBIT_SEND_OBJECT") { }
        /// <summary>
        /// Initial Base Type Obejct. / 初始化基础类型对象.
        /// </summary>
        /// <param name="DataName">Data Object Name. / 对象名称.</param>
        protected RabbitSendObject(string DataName) : base(DataName) { }
        /// <summary>
        /// Initial design value / 初始化对象.
        /// </summary>
        /// <param name="od">Outer Data Context. / 容器上下文.</param>
        /// <param name="apartment">Entity apartment. / 对象容器.</param>
        /// <param name="pkValue">Primary Key. / 主键.</param>
        protected RabbitSendObject(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue) { }

        /// <summary>
        /// Serializable Data Object
        /// </summary>
        /// <param name="info">Serializable Info / 序列化信息.</param>
        /// <param name="context">Serializable Context. / 序列化上下饿.</param>
        protected RabbitSendObject(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object by)
        {
            return new RabbitSendObject(od, apartment, by);
        }
        protected override DataRecord CreateCopy()
        {
            return new RabbitSendObject(Wrapper.GetDataName(this));
        }

        /// <summary>
        /// Object Column - RabbitSendObjectID. / 对象项 - RabbitSendObjectID.
        /// </summary>
        public IdField ObjectId
        {
            get { return (IdField)Registry.GetField(Dispatcher.GetData(this), "RabbitSendObjectID"); }
        }

        /// <summary>
        /// Object Column - QueueName. / 对象项 - QueueName.
        /// </summary>
        public PropertyValue QueueName
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "QueueName"); }
        }

        /// <summary>
        /// Object Column - Content. / 对象项 - Content.
        /// </summary>
        public PropertyValue Content
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "Content"); }
        }

        /// <summary>
        /// Object Column - MessageID. / 对象项 - MessageID.
        /// </summary>
        public PropertyValue MessageId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "MessageID"); }
        }

        /// <summary>
        /// Object Column - Headers. / 对象项 - Headers.
        /// </summary>
        public PropertyValue Headers
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "Headers"); }
        }

        /// <summary>
        /// Object Column - ContentEncoding. / 对象项 - ContentEncoding.
        /// </summary>
        public PropertyValue ContentEncoding
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "ContentEncoding"); }
        }

        /// <summary>
        /// Object Column - Type. / 对象项 - Type.
        /// </summary>
        public PropertyValue Type
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "Type"); }
        }

        /// <summary>
        /// Object Column - UserID. / 对象项 - UserID.
        /// </summary>
        public PropertyValue UserId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "UserID"); }
        }

        /// <summary>
        /// Object Column - SendDateTime. / 对象项 - SendDateTime.
        /// </summary>
        public DateTimeValue SendDateTime
        {
            get { return (DateTimeValue)Registry.GetField(Dispatcher.GetData(this), "SendDateTime"); }
        }

        /// <summary>
        /// Object Column - CreateDateTime. / 对象项 - CreateDateTime.
        /// </summary>
        public DateTimeValue CreateDateTime
        {
            get { return (DateTimeValue)Registry.GetField(Dispatcher.GetData(this), "CreateDateTime"); }
        }

        /// <summary>
        /// Object Column - OwnerID. / 对象项 - OwnerID.
        /// </summary>
        public PropertyValue OwnerId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "OwnerID"); }
        }

        /// <summary>
        /// Object Column - RoutingKey. / 对象项 - RoutingKey.
        /// </summary>
        public PropertyValue RoutingKey
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "RoutingKey"); }
        }

        /// <summary>
        /// Object Column - SendOrder. / 对象项 - SendOrder.
        /// </summary>
        public CountValue SendOrder
        {
            get { return (CountValue)Registry.GetField(Dispatcher.GetData(this), "SendOrder"); }
        }

        /// <summary>
        /// Object Column - CorrelationId. / 对象项 - CorrelationId.
        /// </summary>
        public PropertyValue CorrelationId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetData(this), "CorrelationId"); }
        }

        /// <summary>
        /// Object Column - State. / 对象项 - State.
        /// </summary>
        public CodeValue State
        {
            get { return (CodeValue)Registry.GetField(Dispatcher.GetData(this), "State"); }
        }

        /// <summary>
        /// Object initialization. / 对象初始化.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            Balancer.SetIndex(Unpacker.GetRows(this), 0);
            Handler.Register(Selector.GetHandlers(this), Materializer.CreateHandler());
        }
        /// <summary>
        /// Object Column - RabbitSendObjectID. / 对象项 - RabbitSendObjectID.
        /// </summary>
        /// <remarks>
        /// Object item "RabbitSendObjectID" summary. / 对象项 "RabbitSendObjectID" 内容.
        /// </remarks>
        public static readonly FieldKey ObjectIdKey = new FieldKey("RabbitSendObjectID");

        /// <summary>
        /// Object Column - QueueName. / 对象项 - QueueName.
        /// </summary>
        /// <remarks>
        /// Object item "QueueName" summary. / 对象项 "QueueName" 内容.
        /// </remarks>
        public static readonly FieldKey QueueNameKey = new FieldKey("QueueName");

        /// <summary>
        /// Object Column - Content. / 对象项 - Content.
        /// </summary>
        /// <remarks>
        /// Object item "Content" summary. / 对象项 "Content" 内容.
        /// </remarks>
        public static readonly FieldKey ContentKey = new FieldKey("Content");

        /// <summary>
        /// Object Column - MessageID. / 对象项 - MessageID.
        /// </summary>
        /// <remarks>
        /// Object item "MessageID" summary. / 对象项 "MessageID" 内容.
        /// </remarks>
        public static readonly FieldKey MessageIdKey = new FieldKey("MessageID");

        /// <summary>
        /// Object Column - Headers. / 对象项 - Headers.
        /// </summary>
        /// <remarks>
        /// Object item "Headers" summary. / 对象项 "Headers" 内容.
        /// </remarks>
        public static readonly FieldKey HeadersKey = new FieldKey("Headers");

        /// <summary>
        /// Object Column - ContentEncoding. / 对象项 - ContentEncoding.
        /// </summary>
        /// <remarks>
        /// Object item "ContentEncoding" summary. / 对象项 "ContentEncoding" 内容.
        /// </remarks>
        public static readonly FieldKey ContentEncodingKey = new FieldKey("ContentEncoding");

        /// <summary>
        /// Object Column - Type. / 对象项 - Type.
        /// </summary>
        /// <remarks>
        /// Object item "Type" summary. / 对象项 "Type" 内容.
        /// </remarks>
        public static readonly FieldKey TypeKey = new FieldKey("Type");

        /// <summary>
        /// Object Column - UserID. / 对象项 - UserID.
        /// </summary>
        /// <remarks>
        /// Object item "UserID" summary. / 对象项 "UserID" 内容.
        /// </remarks>
        public static readonly FieldKey UserIdKey = new FieldKey("UserID");

        /// <summary>
        /// Object Column - SendDateTime. / 对象项 - SendDateTime.
        /// </summary>
        /// <remarks>
        /// Object item "SendDateTime" summary. / 对象项 "SendDateTime" 内容.
        /// </remarks>
        public static readonly FieldKey SendDateTimeKey = new FieldKey("SendDateTime");

        /// <summary>
        /// Object Column - CreateDateTime. / 对象项 - CreateDateTime.
        /// </summary>
        /// <remarks>
        /// Object item "CreateDateTime" summary. / 对象项 "CreateDateTime" 内容.
        /// </remarks>
        public static readonly FieldKey CreateDateTimeKey = new FieldKey("CreateDateTime");

        /// <summary>
        /// Object Column - OwnerID. / 对象项 - OwnerID.
        /// </summary>
        /// <remarks>
        /// Object item "OwnerID" summary. / 对象项 "OwnerID" 内容.
        /// </remarks>
        public static readonly FieldKey OwnerIdKey = new FieldKey("OwnerID");

        /// <summary>
        /// Object Column - RoutingKey. / 对象项 - RoutingKey.
        /// </summary>
        /// <remarks>
        /// Object item "RoutingKey" summary. / 对象项 "RoutingKey" 内容.
        /// </remarks>
        public static readonly FieldKey RoutingKeyName = new FieldKey("RoutingKey");

        /// <summary>
        /// Object Column - SendOrder. / 对象项 - SendOrder.
        /// </summary>
        /// <remarks>
        /// Object item "SendOrder" summary. / 对象项 "SendOrder" 内容.
        /// </remarks>
        public static readonly FieldKey SendOrderKey = new FieldKey("SendOrder");

        /// <summary>
        /// Object Column - CorrelationId. / 对象项 - CorrelationId.
        /// </summary>
        /// <remarks>
        /// Object item "CorrelationId" summary. / 对象项 "CorrelationId" 内容.
        /// </remarks>
        public static readonly FieldKey CorrelationIdKey = new FieldKey("CorrelationId");

        /// <summary>
        /// Object Column - State. / 对象项 - State.
        /// </summary>
        /// <remarks>
        /// Object item "State" summary. / 对象项 "State" 内容.
        /// </remarks>
        public static readonly FieldKey StateKey = new FieldKey("State");
    }
}
