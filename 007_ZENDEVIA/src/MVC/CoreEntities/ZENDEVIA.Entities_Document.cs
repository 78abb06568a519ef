/*
 * Document item subtype with its own data name that points to a second Document through
 * RelatedDocument. This is separate from the Document field inherited from DocumentItem. Accessors
 * use the inherited name-based field lookup, and the factory overrides keep created and copied
 * records typed as DocumentItemDocument.
 */
using System;

namespace DocumentItemDocuments
{
    [Serializable]
    public class DocumentItemDocument : DocumentItems.DocumentItem
    {
        public DocumentItemDocument()
            : base("ZENDEVIA.DOCUMENT_ITEM_DOCUMENT")
        {
        }

        protected DocumentItemDocument(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemDocument(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemDocument(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemDocument(of, botAid, aBefore);
        }

        override protected DataRecord CreateCopy()
        {
            return new DocumentItemDocument(App.Support.Wrapper.GetDataName(this));
        }

        /// <summary>
        /// Reads the RelatedDocument field, not Document. Both hold Documents.Document values, so
        /// mixing up the two names still compiles without error.
        /// </summary>
        public Documents.Document GetRelatedDocument()
        {
            return (Documents.Document)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "RelatedDocument"));
        }

        public void SetRelatedDocument(Documents.Document value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "RelatedDocument"), value);
        }

        #region Property to SQL Ref
        /// <summary>
        /// This key is distinct from the inherited DocumentProperty key. Keep it equal to the
        /// accessor strings.
        /// </summary>
        public static readonly FieldKey RelatedDocumentProperty = new FieldKey("RelatedDocument");
        #endregion
    }

}
