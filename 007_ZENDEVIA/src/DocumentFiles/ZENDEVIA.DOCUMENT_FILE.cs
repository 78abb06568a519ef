/*
 * Holds a record of a file attached to a document, stored under the data name
 * "ZENDEVIA.DOCUMENT_FILE". The framework builds instances through the constructors and factory
 * overrides, and the owning document is read and written through the stored "Document" property.
 */
using System;
using App.Support;
using Documents;

namespace DocumentFiles
{
	/// <summary>
	/// Запись о файле, связанном с документом.
	/// </summary>
	[Serializable]
	public class DocumentFile : PersistentObject
	{
		public DocumentFile() : base("ZENDEVIA.DOCUMENT_FILE") {}
		protected DocumentFile(string DataName) : base(DataName) {}
		protected DocumentFile(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DocumentFile(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object key) { return new DocumentFile(od, apartment, key); }
		protected override DataRecord CreateCopy() { return new DocumentFile(Wrapper.GetDataName(this)); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public Document ParentDocument() { return (Document)Finder.Resolve(Registry.GetProperty(Dispatcher.GetRecord(this), "Document")); }
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetParentDocument(Document value) { Recorder.SetValue(Registry.GetProperty(Dispatcher.GetRecord(this), "Document"), value); }
		
		/// <summary>
		/// The key is "Document" rather than "ParentDocument", matching the string that both
		/// accessors use.
		/// </summary>
		public static readonly FieldKey ParentDocumentProperty = new FieldKey("Document");
	}
}
