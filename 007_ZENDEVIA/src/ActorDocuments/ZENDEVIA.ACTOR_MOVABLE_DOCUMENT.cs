/*
 * Defines a document that moves between participants and whose integer status drives its edit-time
 * checks. The constructors and the CreateInstance and CreateCopy overrides let the framework
 * create, load, copy and deserialize instances as this type. InitializeDefaults starts the status
 * at 0. ValidateForSave adds the status dependency and the preview-group paths, but only for a
 * SettingEntity visitor. ValidateForEdit runs only when the status has changed, and it adds errors
 * to the LinkResult returned by the base class.
 */
using System;
using System.Collections;
using System.Linq;

using App.DocumentPreviewGroups;
using App.Support;
using DocumentPreviewModel;
using Documents;

namespace ActorDocuments
{
	/// <summary>
	/// Документ, который может перемещаться между участниками системы.
	/// </summary>
	[Serializable]
	public class ActorMovableDocument : Medcare.ActorDocumentBase.ActorDocumentBase2
	{
		/// <summary>
		/// The public constructor binds the record to the data name
		/// "ZENDEVIA.ACTOR_MOVABLE_DOCUMENT", while the protected string constructor lets
		/// subclasses supply their own name.
		/// </summary>
		public ActorMovableDocument() : base("ZENDEVIA.ACTOR_MOVABLE_DOCUMENT") {}
		protected ActorMovableDocument(string DataName) : base(DataName) {}
		protected ActorMovableDocument(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorMovableDocument(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object key) { return new ActorMovableDocument(od, apartment, key); }
		/// <summary>
		/// The copy takes the data name from this instance rather than the fixed string, so copying
		/// a subclass keeps that subclass's name.
		/// </summary>
		protected override DataRecord CreateCopy() { return new ActorMovableDocument(Wrapper.GetDataName(this)); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public PropertyValue RejectReason() { return (PropertyValue)Registry.GetProperty(Dispatcher.GetRecord(this), "RejectReason"); }
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CodeValue Status() { return (CodeValue)Registry.GetProperty(Dispatcher.GetRecord(this), "Status"); }
		
		/// <summary>
		/// The base defaults are applied first, and then the status default is set to 0.
		/// </summary>
		protected override void InitializeDefaults() { base.InitializeDefaults(); Balancer.SetDefault(Renderer.GetStatus(this), 0); }
		
		public override VisitResult ValidateForSave(VCLib.Entities.Visitor visitor)
		{
			VisitResult val = base.ValidateForSave(visitor);
			// Only SettingEntity visitors get the extra dependency and paths; any other visitor
			// gets the base result unchanged.
			if (visitor is SettingEntity)
			{
				Unwrapper.AddDependency(val, StatusProperty);
				// This path runs from the document's preview groups through each group's items to
				// each item's value, which is the field IsDocumentItemValid reads; the next path
				// reaches each group's validation result, which IsSpecificationValid reads.
				Importer.AddPath(val, new FieldPath(new FieldKey[] {Document.DocumentPreviewGroupsProperty, DocumentPreviewGroup.PreviewItemsKey, DocumentPreviewItem.ValueProperty}));
				Importer.AddPath(val, new FieldPath(new FieldKey[] {Document.DocumentPreviewGroupsProperty, DocumentPreviewGroup.ValidationResultKey}));
			}
			return val;
		}
		
		protected override LinkResult ValidateForEdit(SettingEntity setting)
		{
			LinkResult val = base.ValidateForEdit(setting);
			// When the status is unchanged in this edit, neither check runs, so a record already
			// holding status 2 still passes.
			if (Tokenizer.IsChanged(Renderer.GetStatus(this)))
			{
				// For example, changing the status to 3 from a client module that does not match
				// "ZENDEVIA.TFOMSClientModule" adds an error on StatusProperty, while the same
				// change from a matching module adds nothing.
				if (Aggregator.GetValue(Renderer.GetStatus(this)) == 2 || Aggregator.GetValue(Renderer.GetStatus(this)) == 3)
				{
					if (!Router.Matches(Tagger.GetClientModule(), "ZENDEVIA.TFOMSClientModule"))
					{
						Cursor.AddError(val, this, StatusProperty, "Устанавливать этот статус может только сотрудник ТФОМС");
					}
				}
			}
			if (Tokenizer.IsChanged(Renderer.GetStatus(this)) && Aggregator.GetValue(Renderer.GetStatus(this)) == 1)
			{
				// An error is added as soon as any preview group makes IsSpecificationValid return
				// true, and a document with no groups gets no error.
				if (((IEnumerable)Linker.GetPreviewGroups(this)).OfType<DocumentPreviewGroup>().Any(IsSpecificationValid))
				{
					Cursor.AddError(val, this, StatusProperty, "Изменение статуса не возможно. Спецификация содержит ошибки!");
				}
			}
			return val;
		}
		
		public static readonly FieldKey RejectReasonProperty = new FieldKey("RejectReason");
		public static readonly FieldKey StatusProperty = new FieldKey("Status");
		
		/// <summary>
		/// Returns true when the group's validation result is unset. When it is set, returns true
		/// only if at least one preview item has its value set, so a set result with no items gives
		/// false.
		/// </summary>
		private static bool IsSpecificationValid(DocumentPreviewGroup group)
		{
			if (Collector.IsSet(Indexer.GetValidationResult(group)))
			{
				return ((IEnumerable)Gauge.GetPreviewItems(group)).OfType<DocumentPreviewItem>().Any(IsDocumentItemValid);
			}
			return true;
		}
		
		private static bool IsDocumentItemValid(DocumentPreviewItem item)
		{
			return Collector.IsSet(Reader.GetValue(item));
		}
	}
}
