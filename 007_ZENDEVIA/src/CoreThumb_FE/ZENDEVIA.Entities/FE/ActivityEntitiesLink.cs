/*
 * Represents one row of the ZENDEVIA.ACTIVITY_ENTITIES_LINK data, which links an activity to a
 * collection of entities. Each property fetches its field by a string name from the record's field
 * set. The two reference properties read through Finder and write through Recorder. The static
 * FieldKey values at the end repeat the same field names for use elsewhere.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using App.Support;
using DataModel;
using Activities;
namespace ActivityEntitiesLinks
{
	/// <summary>
	/// Строка данных со связями сущностей на активити для настройки регистрации
	/// Таблица "ACTIVITY_ENTITIES_LINK" 
	/// </summary>
	[Serializable]
	public class ActivityEntitiesLink : DataEntity
	{
		/// <summary>
		/// The public constructor fixes the data name; derived types can supply another one through
		/// the protected string constructor.
		/// </summary>
		public ActivityEntitiesLink() : base("ZENDEVIA.ACTIVITY_ENTITIES_LINK")
		{
		}

		protected ActivityEntitiesLink(string DataName) : base(DataName)
		{
		}

		protected ActivityEntitiesLink(ObjectDefinition od, SessionContext apartment, object pkValue) :
		base(od, apartment, pkValue)
		{
		}


		protected ActivityEntitiesLink(SerializationInfo info, StreamingContext context) :
		base(info, context)
		{
		}

		/// <summary>
		/// The base class calls this to build a record for a definition, session and key value, so
		/// loaded records come back as ActivityEntitiesLink.
		/// </summary>
		protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object by)
		{
			return new ActivityEntitiesLink(od, apartment, by);
		}

		protected override DataRecord CreateCopy()
		{
			// Only the data name is passed on, so a derived data name carries over to the copy.
			return new ActivityEntitiesLink(Wrapper.GetDataName(this));
		}
		/// <summary>
		/// Идентификатор строки настройки привязки
		/// </summary>
		public IdField ActivityEntitiesLinkId
		{
			// Field names are plain strings here and must stay equal to the FieldKey names
			// declared at the end of the class.
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActivityEntitiesLinkID"); }

		}

		/// <summary>
		/// Действие, к которому относится связка
		/// </summary>
		public ActivityEntity Activity
		{
			get { return (ActivityEntity)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "Activity")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "Activity"), value); }

		}

		/// <summary>
		/// Ссылка на карточку связанной сущности
		/// </summary>
		public EntityCollection Entities
		{
			get { return (EntityCollection)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "Entities")); }
			set { Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "Entities"), value); }

		}

		/// <summary>
		/// These keys name the same fields as the string lookups in the properties above.
		/// </summary>
		public static readonly FieldKey ActivityEntitiesLinkIdKey = new FieldKey("ActivityEntitiesLinkID");
		public static readonly FieldKey ActivityKey = new FieldKey("Activity");
		public static readonly FieldKey EntitiesKey = new FieldKey("Entities");
	}
}
