/*
 * Represents one row of the ZENDEVIA.ACTIVITY_SETTINGS_SET data. The row holds a validity period,
 * a setting type, a reference to an activity and two attachment collections of classification
 * settings. Save validation adds field rules only when the visitor is a SettingEntity. Edit
 * validation first checks links for the classifications collection, then rejects duplicate
 * classifications. The FieldKey constants at the end are what both validation methods use to
 * address fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using App.Support;
using DataModel;
using Activities;
using ActivityClassificationModels;
namespace ActivitySettings
{
	/// <summary>
	/// Строка данных с настройками для активити
	/// Таблица "ACTIVITY_SETTINGS_SET" 
	/// </summary>
	[Serializable]
	public class ActivitySettingsSet : DataEntity
	{
		/// <summary>
		/// The public constructor fixes the data name; the protected string constructor lets
		/// derived types supply another one.
		/// </summary>
		public ActivitySettingsSet() : base("ZENDEVIA.ACTIVITY_SETTINGS_SET")
		{
		}

		protected ActivitySettingsSet(string DataName) : base(DataName)
		{
		}

		protected ActivitySettingsSet(ObjectDefinition od, SessionContext apartment, object pkValue) :
		base(od, apartment, pkValue)
		{
		}


		protected ActivitySettingsSet(SerializationInfo info, StreamingContext context) :
		base(info, context)
		{
		}

		protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object by)
		{
			return new ActivitySettingsSet(od, apartment, by);
		}

		protected override DataRecord CreateCopy()
		{
			// Only the data name is passed to the new instance.
			return new ActivitySettingsSet(Wrapper.GetDataName(this));
		}
		/// <summary>
		/// Идентификатор строки настройки
		/// </summary>
		public IdField ActivitySettingsSetId
		{
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActivitySettingsSetID"); }

		}

		/// <summary>
		/// Дата начала действия настройки (включается в период)
		/// </summary>
		public DateTimeValue DateBegin
		{
			get { return (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateBegin"); }

		}

		/// <summary>
		/// Дата окончания действия настройки
		/// </summary>
		public DateTimeValue DateEnd
		{
			get { return (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateEnd"); }

		}

		/// <summary>
		/// Тип установки
		/// </summary>
		public CodeValue SettingType
		{
			get { return (CodeValue)Registry.GetField(Dispatcher.GetFields(this), "SettingType"); }

		}

		/// <summary>
		/// Ключ действия, для которого данная установка
		/// </summary>
		public ActivityEntity Activity
		{
			get { return (ActivityEntity)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "Activity")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "Activity"), value); }

		}

		/// <summary>
		/// Настройки классфикации, привязанные к текущей установке
		/// </summary>
		public AttachmentCollection ActivityClassifieds
		{
			// There is no setter, so callers work on the collection object this returns.
			get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "ActivityClassifieds"); }
	
		}

		/// <summary>
		/// Настройки классфикации, привязанные к текущей установке
		/// </summary>
		public AttachmentCollection ActivityClassifications
		{
			get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "ActivityClassifications"); }
	
		}
		/// <summary>
		/// Other visitors get the base result unchanged. For a SettingEntity, rules are added to
		/// the same result object that is returned.
		/// </summary>
		public override VisitResult ValidateForSave(VCLib.Entities.Visitor visitor)
		{
			VisitResult vmbase = base.ValidateForSave(visitor);
			if (visitor is SettingEntity)
			{
				Importer.AddRule(vmbase, new FieldPath(SettingTypeKey));
				// The key array forms a path: first the collection field, then the classifier
				// column inside each of its items.
				Importer.AddRule(vmbase, new FieldPath(new FieldKey[] { ActivityClassificationsKey, ActivityClassificationEntity.ClassifierColumn }));
				// Looks up the rule for the classifications collection in the same result and
				// attaches a table link to the ZENDEVIA.ACTIVITY_CLASSIFICATION data, resolved
				// through the visitor.
				Keeper.Attach(Weigher.GetRule(vmbase, ActivityClassificationsKey), Encoder.GetTableLink("ZENDEVIA.ACTIVITY_CLASSIFICATION", visitor));
			}
			return vmbase;
		}

	protected override LinkResult ValidateForEdit( SettingEntity settingEntity)
	{
		// Extends the base edit result rather than replacing it, so base messages are kept.
		LinkResult vmbase = base.ValidateForEdit(settingEntity);

			Ledger.CheckLinks(this, settingEntity, ActivityClassificationsKey, vmbase);
				// The duplicate check runs only when Walker.GetCount reports zero for the result
				// and Aggregator.GetState of the classifications is zero.
				if ( Walker.GetCount(vmbase) == 0 && Aggregator.GetState(Extractor.GetClassifications(this)) == 0 )
				{
				// Cast throws if any item is not an ActivityClassificationEntity. Items are
				// grouped by a Guid made from their dictionary code. For example, codes giving
				// Guids A, B, A form groups of sizes 2 and 1, so exactly one message is added,
				// however many duplicates exist.
				if (Factory.GetItems(this).Cast<ActivityClassificationEntity>().GroupBy(x => Hasher.ToGuid(Kernel.GetCode(Escalator.GetDictionary(x)))).Any(f => f.Count() > 1))
					Cursor.AddMessage(vmbase, this, ActivityClassificationsKey, "Дубликаты в настройке классификации запрещены" );
				}
		return vmbase;

	}
		/// <summary>
		/// Names must match the strings used in the property getters.
		/// </summary>
		public static readonly FieldKey ActivitySettingsSetIdKey = new FieldKey("ActivitySettingsSetID");
		public static readonly FieldKey DateBeginKey = new FieldKey("DateBegin");
		public static readonly FieldKey DateEndKey = new FieldKey("DateEnd");
		public static readonly FieldKey SettingTypeKey = new FieldKey("SettingType");
		public static readonly FieldKey ActivityKey = new FieldKey("Activity");
		public static readonly FieldKey ActivityClassifiedsKey = new FieldKey("ActivityClassifieds");
		public static readonly FieldKey ActivityClassificationsKey = new FieldKey("ActivityClassifications");

	}
}
