/*
 * Serializable data entity for a document item whose values live in a field list looked up by
 * name, not in C# fields. Each accessor fetches that list with Dispatcher.GetFields and picks one
 * entry with Registry.GetField. It then reads the value through Finder.GetValue or writes it
 * through Recorder.SetValue. Subclasses reuse the protected constructors to pass their own data
 * names.
 */
using System;

namespace DocumentItems
{
    [Serializable]
    public class DocumentItem : DataModel.DataEntity
    {
        public bool IsModified;

        public DocumentItem()
            : base("ZENDEVIA.DOCUMENT_ITEM")
        {
        }

        protected DocumentItem(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItem(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        protected DocumentItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Returning DocumentItem here keeps records built from a definition and key typed as this
        /// class. Each subclass below overrides this method for the same reason.
        /// </summary>
        protected override DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItem(of, botAid, aBefore);
        }

        protected override DataRecord CreateCopy()
        {
            return new DocumentItem(App.Support.Wrapper.GetDataName(this));
        }

        /// <summary>
        /// Returns the field object itself cast to IdField, with no Finder.GetValue call as in
        /// GetDocument. GetPreviewLinks does the same. If the field is of another type, the cast
        /// throws InvalidCastException.
        /// </summary>
        public IdField GetDocumentItemId()
        {
            return (IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DocumentItemID");
        }

        public Documents.Document GetDocument()
        {
            return (Documents.Document)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Document"));
        }

        public void SetDocument(Documents.Document value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Document"), value);
        }

        public AttachmentCollection GetPreviewLinks()
        {
            return (AttachmentCollection)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DocumentItemPreviewLinks");
        }


        #region Property to SQL Ref
        /// <summary>
        /// These keys repeat the name strings the accessors look up, so a rename must change both.
        /// </summary>
        public static readonly FieldKey DocumentItemIdProperty = new FieldKey("DocumentItemID");

        public static readonly FieldKey DocumentProperty = new FieldKey("Document");

        public static readonly FieldKey PreviewLinksProperty = new FieldKey("DocumentItemPreviewLinks");
        #endregion

    }

}
