/*
 * Defines the persisted name/value parameter entity stored as
 * "ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER", holding a name, a value and a reference to a
 * DocumentSettings record. It follows the same pattern as DocumentSettings: the base class creates
 * records through CreateInstance and CreateCopy, and each property finds its field by a string
 * name that must match a FieldKey in DataNames.
 */
namespace DocumentSettingsParameterModel
{                                                 
	using System;                                 
	using System.Runtime.Serialization;           
	using DataModel;
	using DocumentSettingsModel;
	using App.Support;
                                                  
    #pragma warning disable 1591                  
                                                  
	[Serializable]                                
	public class DocumentSettingsParameter : DataEntity
	{                                             
        /// <summary>
        /// The public constructor fixes the data name; the protected string overload lets a copy or
        /// subclass use a different one.
        /// </summary>
        public DocumentSettingsParameter() : base("ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER") {}

		protected DocumentSettingsParameter(string DataName) : base(DataName) {}

		protected DocumentSettingsParameter(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}

		protected DocumentSettingsParameter(SerializationInfo info, StreamingContext context) : base(info, context) {}

		/// <summary>
		/// Returns this type so records the base loads from a definition and key are typed as
		/// DocumentSettingsParameter.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition d, SessionContext a, object v)
		{
			return new DocumentSettingsParameter(d, a, v);
		}

        /// <summary>
        /// Copies keep this instance's data name instead of falling back to the default one.
        /// </summary>
        protected override DataRecord CreateCopy()
        {
            return new DocumentSettingsParameter(Wrapper.GetDataName(this));
        }                                         
                                                  
        #region Columns                           
		public IdField Id
		{                                         
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "DocumentSettingsParameterID"); }
		}                                         
		public PropertyValue Name                 
		{                                         
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Name"); }
		}                                         
		public PropertyValue ValueLexeme           
		{                                         
			// The field is stored as "ValueLexem", unlike the property name, and
			// ValueLexemeProperty uses the same string, so both have to change together.
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ValueLexem"); }
		}                                         
		public DocumentSettings DocumentSettings  
		{                                         
			// The DocumentSettings reference is resolved through Finder; the setter records the
			// change through Recorder on the same field.
			get { return (DocumentSettings)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentSettings")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "DocumentSettings"), value); }
		}                                         
		#endregion                                
                                                  
		#region DataNames                         
      
		/// <summary>
		/// These keys name the same fields the accessors look up by string, so one lookup name is
		/// kept in two places.
		/// </summary>
		public static readonly FieldKey IdProperty = new FieldKey("DocumentSettingsParameterID");
		public static readonly FieldKey                     NameProperty = new FieldKey("Name");
		public static readonly FieldKey                     ValueLexemeProperty = new FieldKey("ValueLexem");
		public static readonly FieldKey DocumentSettingsProperty = new FieldKey("DocumentSettings");
		#endregion                                
	}                                             
                                                  
    #pragma warning restore 1591                  
}
