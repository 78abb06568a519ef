/*
 * Document item subtype with its own data name that adds an ActorAddress field holding an ADDRESS.
 * Its getter and setter use the same name-based field lookup as DocumentItem. Its factory
 * overrides make created and copied records keep this type.
 */
using System;

namespace DocumentItemAddresses
{
    [Serializable]
    public class DocumentItemAddress : DocumentItems.DocumentItem
    {
        public DocumentItemAddress()
            : base("ZENDEVIA.DOCUMENT_ITEM_ADDRESS")
        {
        }

        protected DocumentItemAddress(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemAddress(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemAddress(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemAddress(of, botAid, aBefore);
        }

        override protected DataRecord CreateCopy()
        {
            return new DocumentItemAddress(App.Support.Wrapper.GetDataName(this));
        }

        /// <summary>
        /// The value from Finder.GetValue is cast to ADDRESS. Null passes the cast, while a value
        /// of another type throws InvalidCastException.
        /// </summary>
        public ADDRESS GetActorAddress()
        {
            return (ADDRESS)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorAddress"));
        }

        public void SetActorAddress(ADDRESS value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorAddress"), value);
        }

        #region Property to SQL Ref
        /// <summary>
        /// Same name string as the accessors above, so keep them identical when renaming the field.
        /// </summary>
        public static readonly FieldKey ActorAddressProperty = new FieldKey("ActorAddress");
        #endregion
    }

}
