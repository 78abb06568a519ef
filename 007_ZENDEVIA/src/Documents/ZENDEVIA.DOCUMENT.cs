/*
 * Defines the base document record, stored under the data name "ZENDEVIA.DOCUMENT", with four
 * scalar fields and four attachment collections. Each accessor looks up its property on the record
 * by a string name and casts it to the expected value type. The static FieldKey fields repeat
 * those names so that validation paths can refer to them, as ActorMovableDocument does through
 * DocumentPreviewGroupsProperty. New records start with RecalcPreview set to true.
 */
using System;
using App.Support;

namespace Documents
{
	/// <summary>
	/// Документ
	/// </summary>
	[Serializable]
	public class Document : DataModel.DataEntity
	{
		public Document() : base("ZENDEVIA.DOCUMENT") {}
		protected Document(string DataName) : base(DataName) {}
		protected Document(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected Document(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object key) { return new Document(od, apartment, key); }
		protected override DataRecord CreateCopy() { return new Document(Wrapper.GetDataName(this)); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public IdField DocumentId() { return (IdField)Registry.GetProperty(Dispatcher.GetRecord(this), "DocumentID"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public DateTimeValue DocDate() { return (DateTimeValue)Registry.GetProperty(Dispatcher.GetRecord(this), "DocDate"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public PropertyValue DocNumber() { return (PropertyValue)Registry.GetProperty(Dispatcher.GetRecord(this), "DocNumber"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public BooleanValue RecalcPreview() { return (BooleanValue)Registry.GetProperty(Dispatcher.GetRecord(this), "RecalcPreview"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection ActorDocumentFiles() { return (AttachmentCollection)Registry.GetProperty(Dispatcher.GetRecord(this), "ActorDocumentFiles"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection DocumentItems() { return (AttachmentCollection)Registry.GetProperty(Dispatcher.GetRecord(this), "DocumentItems"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection DocumentPreviewItems() { return (AttachmentCollection)Registry.GetProperty(Dispatcher.GetRecord(this), "DocumentPreviewItems"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection DocumentPreviewGroups() { return (AttachmentCollection)Registry.GetProperty(Dispatcher.GetRecord(this), "DocumentPreviewGroups"); }
		
		/// <summary>
		/// New documents default RecalcPreview to true, and a subclass overriding
		/// InitializeDefaults keeps this default only if it calls the base method first, as
		/// ActorMovableDocument does.
		/// </summary>
		protected override void InitializeDefaults() { base.InitializeDefaults(); Queue.SetDefault(Qualifier.GetRecalcPreview(this), true); }
		
		public static readonly FieldKey DocumentIdProperty = new FieldKey("DocumentID");
		public static readonly FieldKey DocDateProperty = new FieldKey("DocDate");
		public static readonly FieldKey DocNumberProperty = new FieldKey("DocNumber");
		public static readonly FieldKey RecalcPreviewProperty = new FieldKey("RecalcPreview");
		public static readonly FieldKey ActorDocumentFilesProperty = new FieldKey("ActorDocumentFiles");
		public static readonly FieldKey DocumentItemsProperty = new FieldKey("DocumentItems");
		public static readonly FieldKey DocumentPreviewItemsProperty = new FieldKey("DocumentPreviewItems");
		/// <summary>
		/// This key is the first step of both field paths that ActorMovableDocument adds when
		/// validating for save.
		/// </summary>
		public static readonly FieldKey DocumentPreviewGroupsProperty = new FieldKey("DocumentPreviewGroups");
	}
}
