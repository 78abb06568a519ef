/*
 * Defines the persisted preview item entity stored as "ZENDEVIA.DOCUMENT_PREVIEW_ITEM". Each item
 * holds a name, a value, the id of a related object and a validation result as plain fields. It
 * also holds references to a specification setting item, a related entity collection and a preview
 * group, plus a collection of preview links. As in the settings entities, the base class creates
 * records through CreateInstance and CreateCopy. Every property finds its field by a string name
 * repeated in the FieldKey table under DataNames.
 */
namespace DocumentPreviewModel
{                                                 
	using System;                                 
	using System.Runtime.Serialization;           
	using DataModel;
	using DocumentSpecification;
	using App.DocumentPreviewGroups;
	using App.Support;
                                                  
    #pragma warning disable 1591                  
                                                  
	[Serializable]                                
	public class DocumentPreviewItem : DataEntity
	{                                             
        public DocumentPreviewItem() : base("ZENDEVIA.DOCUMENT_PREVIEW_ITEM") {}

		protected DocumentPreviewItem(string DataName) : base(DataName) {}

		protected DocumentPreviewItem(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}

		protected DocumentPreviewItem(SerializationInfo info, StreamingContext context) : base(info, context) {}

		/// <summary>
		/// Factory the base calls with a definition, session context and primary key; returning
		/// this type keeps loaded records typed as DocumentPreviewItem.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition d, SessionContext a, object v)
		{
			return new DocumentPreviewItem(d, a, v);
		}

        /// <summary>
        /// The copy takes this instance's data name from Wrapper.GetDataName, so a record created
        /// through the protected string constructor keeps that name.
        /// </summary>
        protected override DataRecord CreateCopy()
        {
            return new DocumentPreviewItem(Wrapper.GetDataName(this));
        }                                         
                                                  
        #region Columns                           
		public IdField Id
		{                                         
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "DocumentPreviewItemID"); }
		}                                         
		/// <summary>
		/// Plain fields such as Value, RelatedObjectId, ValidationResult and Name return the field
		/// object itself as a PropertyValue; a field of another type makes the explicit cast throw
		/// InvalidCastException.
		/// </summary>
		public PropertyValue Value                
		{                                         
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Value"); }
		}                                         
		/// <summary>
		/// RelatedObjectId is kept as a plain value, separate from the RelatedObjectEntity
		/// reference below.
		/// </summary>
		public PropertyValue RelatedObjectId      
		{                                         
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "RelatedObjectId"); }
		}                                         
		public PropertyValue ValidationResult     
		{                                         
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ValidationResult"); }
		}                                         
		public PropertyValue Name                 
		{                                         
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Name"); }
		}                                         
		/// <summary>
		/// Reference properties go through Finder.GetReference to resolve the linked record and
		/// through Recorder.SetReference to change it, instead of returning the field object.
		/// </summary>
		public DocumentSpecificationSettingItem DocumentSpecificationSettingItem
		{                                         
			get { return (DocumentSpecificationSettingItem)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSettingItem")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSettingItem"), value); }
		}                                         
		public EntityCollection RelatedObjectEntity
		{                                         
			// The lookup string "RelatedObjectEntitity" is spelled the same as in
			// RelatedObjectEntityProperty; the two must stay identical or the field is not found.
			get { return (EntityCollection)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "RelatedObjectEntitity")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "RelatedObjectEntitity"), value); }
		}                                         
		/// <summary>
		/// The DocumentPreviewGroup type comes from the App.DocumentPreviewGroups namespace, while
		/// the setting item type comes from DocumentSpecification.
		/// </summary>
		public DocumentPreviewGroup DocumentPreviewGroup 
		{                                         
			get { return (DocumentPreviewGroup)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentPreviewGroup")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentPreviewGroup"), value); }
		}                                         
		/// <summary>
		/// No setter is offered, so callers change the contents of the returned
		/// AttachmentCollection instead of replacing it.
		/// </summary>
		public AttachmentCollection DocumentItemPreviewLinks
		{                                         
            get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "DocumentItemPreviewLinks"); }
		}                                         
		#endregion                                
                                                  
		#region DataNames                         
		/// <summary>
		/// Each key string here must match the string the matching accessor passes to
		/// Registry.GetField.
		/// </summary>
		public static readonly FieldKey IdProperty = new FieldKey("DocumentPreviewItemID");
		public static readonly FieldKey ValueProperty = new FieldKey("Value");
		public static readonly FieldKey RelatedObjectIdProperty = new FieldKey("RelatedObjectId");
		public static readonly FieldKey ValidationResultProperty = new FieldKey("ValidationResult");
		public static readonly FieldKey NameProperty = new FieldKey("Name");
		public static readonly FieldKey DocumentProperty = new FieldKey("Document");
		public static readonly FieldKey DocumentSpecificationSettingItemProperty = new FieldKey("DocumentSpecificationSettingItem");
		public static readonly FieldKey RelatedObjectEntityProperty = new FieldKey("RelatedObjectEntitity");
		public static readonly FieldKey DocumentPreviewGroupProperty = new FieldKey("DocumentPreviewGroup");
		public static readonly FieldKey DocumentItemPreviewLinksProperty = new FieldKey("DocumentItemPreviewLinks");
		#endregion                                
	}                                             
                                                  
    #pragma warning restore 1591                  
}
