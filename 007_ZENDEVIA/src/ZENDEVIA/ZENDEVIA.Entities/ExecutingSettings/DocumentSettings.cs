/*
 * Defines the persisted document settings entity stored under the data name
 * "ZENDEVIA.DOCUMENT_SETTINGS". Its properties read and write fields by looking each one up by
 * string name in the entity's field set. The base class builds records through CreateInstance and
 * CreateCopy. The two validation overrides extend the base results to tie the
 * DocumentSpecificationSettings collection to a setting entity.
 */
namespace DocumentSettingsModel
{                                                 
	using System;                                 
	using System.Runtime.Serialization;           
	using DataModel;
	using App.Support;
                                                  
    #pragma warning disable 1591                  
                              
	[Serializable]
	public class DocumentSettings : DataEntity
	{                                             
		public DocumentSettings() : base("ZENDEVIA.DOCUMENT_SETTINGS") {}

		protected DocumentSettings(string DataName) : base(DataName) {}

		protected DocumentSettings(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}

		protected DocumentSettings(SerializationInfo info, StreamingContext context) : base(info, context) {}

		/// <summary>
		/// Factory the base calls with a definition, session context and primary key value;
		/// returning this type keeps loaded records typed as DocumentSettings.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition d, SessionContext a, object v)
		{
			return new DocumentSettings(d, a, v);
		}

        /// <summary>
        /// The copy reuses this instance's data name from Wrapper.GetDataName, so a record built
        /// under another name keeps it.
        /// </summary>
        protected override DataRecord CreateCopy()
        {
            return new DocumentSettings(Wrapper.GetDataName(this));
        }

        #region Columns                           
		public IdField Id             
		{                                         
			// Each lookup string matches the FieldKey of the same name in DataNames, and renaming
			// only one breaks the lookup; the explicit cast throws InvalidCastException if the
			// field has another type.
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "DocumentSettingsID"); }
		}                                         
                                                  
		public EntityCollection Entities   
		{                                         
			// References resolve through Finder and change through Recorder, instead of returning
			// the field object itself.
			get { return (EntityCollection)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "Entities")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "Entities"), value); }
		}                                         
                                                  
		public AttachmentCollection DocumentSpecificationSettings              
		{                                         
            get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSettings"); }
		}                                         
            
		public AttachmentCollection Parameters              
		{                                         
            get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "DocumentSettingsParameters"); }
		}                                         		
		#endregion                                
		public override VisitResult ValidateForSave(VCLib.Entities.Visitor visitor)
		{
			VisitResult s = base.ValidateForSave(visitor);

			// A reference of type "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING" is added under the
			// DocumentSpecificationSettings entry only for a SettingEntity visitor; any other
			// visitor gets the base result as it was.
			if (visitor is SettingEntity) 
			{		
				Keeper.Add(Weigher.GetEntry(s, DocumentSpecificationSettingsProperty), Encoder.CreateReference("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING", visitor));
			}
			return s;
		}

		protected override LinkResult ValidateForEdit(SettingEntity setting)
		{
			LinkResult s = base.ValidateForEdit(setting);
			// Links this record to the setting through DocumentSpecificationSettings, writing into
			// the base result before it is returned.
			Ledger.LinkSet(this, setting, DocumentSpecificationSettingsProperty, s);
			return s;
		}

        #region DataNames                         

		public static readonly FieldKey	IdProperty = new FieldKey("DocumentSettingsID");
		public static readonly FieldKey EntitiesProperty = new FieldKey("Entities");
		public static readonly FieldKey DocumentSpecificationSettingsProperty = new FieldKey("DocumentSpecificationSettings");
		public static readonly FieldKey ParametersProperty = new FieldKey("DocumentSettingsParameters");
		#endregion                                
	}                                             
                                                  
    #pragma warning restore 1591                  
}
