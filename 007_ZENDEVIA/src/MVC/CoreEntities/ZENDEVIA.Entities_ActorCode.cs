/*
 * Adds an ActorCode field holding an ActorCodeData.ActorCodeEntity to a document item with its own
 * data name. Reads and writes use the inherited pattern of looking up the field by name in the
 * list from Dispatcher.GetFields. Both factory overrides return DocumentItemCode, so records the
 * base creates or copies keep this type.
 */
using System;

namespace DocumentItemCodes
{
    [Serializable]
    public class DocumentItemCode : DocumentItems.DocumentItem
    {
        public DocumentItemCode()
            : base("ZENDEVIA.DOCUMENT_ITEM_CODE")
        {
        }

        protected DocumentItemCode(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemCode(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemCode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Without this override, a record built from a definition and key would be created by the
        /// parent override as a plain DocumentItem.
        /// </summary>
        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemCode(of, botAid, aBefore);
        }

        override protected DataRecord CreateCopy()
        {
            return new DocumentItemCode(App.Support.Wrapper.GetDataName(this));
        }

        public ActorCodeData.ActorCodeEntity GetActorCode()
        {
            return (ActorCodeData.ActorCodeEntity)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorCode"));
        }

        public void SetActorCode(ActorCodeData.ActorCodeEntity value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorCode"), value);
        }

        #region Property to SQL Ref
        public static readonly FieldKey ActorCodeProperty = new FieldKey("ActorCode");
        #endregion
    }

}
