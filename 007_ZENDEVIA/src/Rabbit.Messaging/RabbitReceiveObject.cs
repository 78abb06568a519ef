/*
 * Defines a serializable data record bound to the data name "ZENDEVIA.RABBIT_RECEIVE_OBJECT" that
 * exposes the properties of a received message as typed fields, such as server name, headers,
 * delivery tag, exchange and routing key. Each property getter looks the field up by its string
 * name in the set returned by Dispatcher.GetFields(this) and casts it to a specific value type. A
 * matching static FieldKey per field carries the same name string for code that addresses fields
 * by key. The constructors only forward to DataEntity, and the CreateInstance and CreateCopy
 * overrides make new records built through them RabbitReceiveObject instances.
 */
namespace Rabbit.Messaging
{
    using System;
    using DataModel;
    using App.Support;

    /// <summary>
    /// Represents an instance of the RABBIT_RECEIVE_OBJECT data object
    /// </summary>
    [System.Serializable()]
    public partial class RabbitReceiveObject : DataEntity
    {
        /// <summary>
        /// The public constructor always binds to the fixed data name and does no other setup, so
        /// every field comes from the base type's handling of that name.
        /// </summary>
        public RabbitReceiveObject () : 
                base("ZENDEVIA.RABBIT_RECEIVE_OBJECT")
        {
        }
        /// <summary>
        /// This allows inheritors to create data objects off of any tables
        /// </summary>
        /// <param name="DataName">Specifies a different underlying query</param>
        protected RabbitReceiveObject (string DataName) : 
                base(DataName)
        {
        }
        /// <summary>
        /// Initializes the object with its data object definition, session context, and primary key value.
        /// </summary>
        /// <param name="od">The data object definition to be used.</param>
        /// <param name="apartment">Session context</param>
        /// <param name="pkValue">Primary key value</param>

        protected RabbitReceiveObject (
                    ObjectDefinition od, 
                    SessionContext apartment, 
                    System.Object pkValue) :
                base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Needed because the class is marked Serializable: it hands the serialized state straight
        /// to the base constructor, so this class keeps no state of its own beyond what DataEntity
        /// stores.
        /// </summary>
        protected RabbitReceiveObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        /// <summary>
        /// Returns this subclass rather than a plain DataRecord, so records produced through this
        /// method can be cast back to RabbitReceiveObject and use the typed getters below.
        /// </summary>
        protected override DataRecord CreateInstance(
                ObjectDefinition od, 
                SessionContext apartment, 
                object pkValue)
        {
            return new RabbitReceiveObject(od, apartment, pkValue);
        }
        /// <summary>
        /// Builds the copy through the protected string constructor, using the data name read from
        /// this record by Wrapper.GetDataName. A copy of a subclass or of a record on another table
        /// therefore keeps that name instead of falling back to the default. This method passes
        /// only the name and no field values.
        /// </summary>
        protected override DataRecord CreateCopy ()
        {
            return new RabbitReceiveObject(Wrapper.GetDataName(this));
        }
        /// <summary>
        /// Every getter repeats this pattern: it fetches the field set on each access and looks the
        /// field up by name, without caching. An explicit cast to a mismatched field type throws
        /// InvalidCastException, so the cast must match the field's type in the object definition.
        /// </summary>
        public IdField RabbitReceiveObjectId
        {
            get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "RabbitReceiveObjectID"); }
        }
        public PropertyValue ServerName
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ServerName"); }
        }
        public PropertyValue Reply
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Reply"); }
        }
        public PropertyValue ObjectId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ObjectID"); }
        }
        public PropertyValue MessageId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "MessageID"); }
        }
        public PropertyValue Headers
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Headers"); }
        }
        public PropertyValue ContentEncoding
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ContentEncoding"); }
        }
        /// <summary>
        /// The property is MessageType, but the stored field name is "Type". Renaming the property
        /// leaves the lookup unchanged.
        /// </summary>
        public PropertyValue MessageType
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Type"); }
        }
        public PropertyValue UserId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "UserID"); }
        }
        public DateTimeValue ReceiveDateTime
        {
            get { return (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "ReceiveDateTime"); }
        }
        public PropertyValue Condition
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Condition"); }
        }
        public PropertyValue AppId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "AppId"); }
        }
        public PropertyValue ClusterId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ClusterId"); }
        }
        public PropertyValue ContentType
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ContentType"); }
        }
        public PropertyValue CorrelationId
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "CorrelationId"); }
        }
        /// <summary>
        /// DeliveryMode and Priority are read as NumericValue, unlike DeliveryTag (IntegerValue)
        /// and MessageCount (CountValue). Changing any of these casts needs the same change in the
        /// field definition.
        /// </summary>
        public NumericValue DeliveryMode
        {
            get { return (NumericValue)Registry.GetField(Dispatcher.GetFields(this), "DeliveryMode"); }
        }
        public PropertyValue Expiration
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Expiration"); }
        }
        public NumericValue Priority
        {
            get { return (NumericValue)Registry.GetField(Dispatcher.GetFields(this), "Priority"); }
        }
        public PropertyValue ReplyTo
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ReplyTo"); }
        }
        public IntegerValue DeliveryTag
        {
            get { return (IntegerValue)Registry.GetField(Dispatcher.GetFields(this), "DeliveryTag"); }
        }
        public PropertyValue Exchange
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Exchange"); }
        }
        public CountValue MessageCount
        {
            get { return (CountValue)Registry.GetField(Dispatcher.GetFields(this), "MessageCount"); }
        }
        /// <summary>
        /// Redelivered is the only BooleanValue among these fields.
        /// </summary>
        public BooleanValue Redelivered
        {
            get { return (BooleanValue)Registry.GetField(Dispatcher.GetFields(this), "Redelivered"); }
        }
        public PropertyValue RoutingKey
        {
            get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "RoutingKey"); }
        }

        /// <summary>
        /// Each key repeats the exact name string used by its getter, for example
        /// "RabbitReceiveObjectID" with a capital D, while the property is spelled
        /// RabbitReceiveObjectId. A rename must change both places.
        /// </summary>
        public static readonly FieldKey RabbitReceiveObjectIdKey = new FieldKey("RabbitReceiveObjectID");
        public static readonly FieldKey ServerNameKey = new FieldKey("ServerName");
        public static readonly FieldKey ReplyKey = new FieldKey("Reply");
        public static readonly FieldKey ObjectIdKey = new FieldKey("ObjectID");
        public static readonly FieldKey MessageIdKey = new FieldKey("MessageID");
        public static readonly FieldKey HeadersKey = new FieldKey("Headers");
        public static readonly FieldKey ContentEncodingKey = new FieldKey("ContentEncoding");
        /// <summary>
        /// Like the MessageType getter, this key uses the stored name "Type".
        /// </summary>
        public static readonly FieldKey MessageTypeKey = new FieldKey("Type");
        public static readonly FieldKey UserIdKey = new FieldKey("UserID");
        public static readonly FieldKey ReceiveDateTimeKey = new FieldKey("ReceiveDateTime");
        public static readonly FieldKey ConditionKey = new FieldKey("Condition");
        public static readonly FieldKey AppIdKey = new FieldKey("AppId");
        public static readonly FieldKey ClusterIdKey = new FieldKey("ClusterId");
        public static readonly FieldKey ContentTypeKey = new FieldKey("ContentType");
        public static readonly FieldKey CorrelationIdKey = new FieldKey("CorrelationId");
        public static readonly FieldKey DeliveryModeKey = new FieldKey("DeliveryMode");
        public static readonly FieldKey ExpirationKey = new FieldKey("Expiration");
        public static readonly FieldKey PriorityKey = new FieldKey("Priority");
        public static readonly FieldKey ReplyToKey = new FieldKey("ReplyTo");
        public static readonly FieldKey DeliveryTagKey = new FieldKey("DeliveryTag");
        public static readonly FieldKey ExchangeKey = new FieldKey("Exchange");
        public static readonly FieldKey MessageCountKey = new FieldKey("MessageCount");
        public static readonly FieldKey RedeliveredKey = new FieldKey("Redelivered");
        /// <summary>
        /// The key for "RoutingKey" is named RoutingKeyName, not RoutingKeyKey as the other names
        /// would suggest. Search for it under this name.
        /// </summary>
        public static readonly FieldKey RoutingKeyName = new FieldKey("RoutingKey");
    }
}
