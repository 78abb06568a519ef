/*
 * Document item subtype with its own data name that links a CUSTOMER_CONTACT through an
 * ActorContact field. Its getter and setter use the inherited name-based field lookup. Its factory
 * overrides keep new and copied records typed as DocumentItemContact.
 */
using System;

namespace DocumentItemContacts
{
    [Serializable]
    public class DocumentItemContact : DocumentItems.DocumentItem
    {
        public DocumentItemContact()
            : base("ZENDEVIA.DOCUMENT_ITEM_CONTACT")
        {
        }

        protected DocumentItemContact(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemContact(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemContact(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemContact(of, botAid, aBefore);
        }

        override protected DataRecord CreateCopy()
        {
            return new DocumentItemContact(App.Support.Wrapper.GetDataName(this));
        }

        public CUSTOMER_CONTACT GetActorContact()
        {
            return (CUSTOMER_CONTACT)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorContact"));
        }

        /// <summary>
        /// Writes go through Recorder.SetValue on the field looked up by name, and this class keeps
        /// no copy of the value.
        /// </summary>
        public void SetActorContact(CUSTOMER_CONTACT value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorContact"), value);
        }

        #region Property to SQL Ref
        /// <summary>
        /// Keep this equal to the string in the two accessors, because the field is found only by
        /// that name.
        /// </summary>
        public static readonly FieldKey ActorContactProperty = new FieldKey("ActorContact");
        #endregion
    }

}
