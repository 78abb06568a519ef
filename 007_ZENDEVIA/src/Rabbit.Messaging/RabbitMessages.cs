// What 008's RabbitMqHolder uses of the two message classes beyond their files: the received message's body and its
// description, error and response texts (stored with it), and the id a message to send is given when it has none.
using System;
using App.Support;

namespace Rabbit.Messaging
{
	public partial class RabbitReceiveObject
	{
		public PropertyValue Body => (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Body");
		public PropertyValue Description => (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Description");
		public PropertyValue Error => (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Error");
		public PropertyValue ResponseText => (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ResponseText");

		public static readonly FieldKey BodyKey = new FieldKey("Body");
		public static readonly FieldKey DescriptionKey = new FieldKey("Description");
		public static readonly FieldKey ErrorKey = new FieldKey("Error");
		public static readonly FieldKey ResponseTextKey = new FieldKey("ResponseText");
	}
}

namespace Zendevia.Messaging
{
	public partial class RabbitSendObject
	{
		/// <summary>A new message id, kept as the message's MessageID.</summary>
		public string GenerateMessageId()
		{
			MessageId.Value = Guid.NewGuid().ToString();
			return (string)MessageId.Value;
		}
	}
}
