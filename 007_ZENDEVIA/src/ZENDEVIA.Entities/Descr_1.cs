using ActualizationTriggerEntities;
using App.Support;
using DataModel;
using System;

/// <summary>
/// Объект доменной модели ZENDEVIA.ACTUAL_INFORMATION_SETTING.
/// </summary>
namespace ActualInformationSettings
{
	/// <summary>
	/// Настройка информации об актуальности. 
	/// </summary>
	[Serializable()]
	public class ActualInformationSetting : DataEntity
	{
		/// <summary>
		/// Коструктор настройка информации об актуальности.
		/// </summary>
		public ActualInformationSetting() : 
				base("ZENDEVIA.ACTUAL_INFORMATION_SETTING")
		{
		}

		/// <summary>
		/// Коструктор настройка информации об актуальности.
		/// </summary>
		/// <param name="DataName">Наименование класса домена.</param>
		protected ActualInformationSetting(string DataName) : 
				base(DataName)
		{
		}

		/// <summary>
		/// Коструктор настройка информации об актуальности.
		/// </summary>
		/// <param name="od">Домен данного объекта.</param>
		/// <param name="apartment">Раздел домена данного объекта.</param>
		/// <param name="pkValue">Значение первичного ключа.</param>
		protected ActualInformationSetting(ObjectDefinition od, SessionContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Коструктор настройка информации об актуальности.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ActualInformationSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}

		/// <summary>
		/// Создает экземпляр объекта.
		/// </summary>
		/// <param name="od">Домен данного объекта.</param>
		/// <param name="apartment">Раздел домена данного объекта.</param>
		/// <param name="pkValue">Значение первичного ключа.</param>
		/// <returns>Экземпляр класса <see cref="DataRecord" />.</returns>
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
		{
			return new ActualInformationSetting(od, apartment, pkValue);
		}

		/// <summary>
		/// Создает экземпляр объекта.
		/// </summary>
		/// <returns>Экземпляр класса <see cref="DataRecord" />.</returns>
		protected override DataRecord CreateCopy()
		{
			return new ActualInformationSetting(Wrapper.GetDataName(this));
		}

		/// <summary>
		/// Первичный ключ.<para>ID.</para>
		/// </summary>
		public IdField ActualInformationSettingID
		{
			get
			{
				return (IdField)(object)Registry.GetItem(Dispatcher.GetValues(this), "ActualInformationSettingID");
			}
		}

		/// <summary>
		/// Наименование.
		/// </summary>
		public PropertyValue Name
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "Name");
			}
		}

		/// <summary>
		/// Descr.
		/// </summary>
		public PropertyValue Descr
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "Descr");
			}
		}

		/// <summary>
		/// Шифр (простой тип).
		/// </summary>
		public PropertyValue Lexem
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "Lexem");
			}
		}

		/// <summary>
		/// Актив.<para>Актив.</para>
		/// </summary>
		public BooleanValue IsActive
		{
			get
			{
				return (BooleanValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "IsActive");
			}
		}

		/// <summary>
		/// Таблица связей и наследования.
		/// </summary>
		public PropertyValue MappingTable
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "MappingTable");
			}
		}

		/// <summary>
		/// Главная сущность.<para>SOURCE ENTITY.</para>
		/// </summary>
		public PropertyValue MainEntity
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "MainEntity");
			}
		}

		/// <summary>
		/// Сущности - атрибуты.<para>Сущности - атрибуты.</para>
		/// </summary>
		public PropertyValue AttributeEntities
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "AttributeEntities");
			}
		}

		/// <summary>
		/// Справочник.<para>Таблица БД.</para>
		/// </summary>
		public PropertyValue ReferenceTable
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "ReferenceTable");
			}
		}

		/// <summary>
		/// RU:Навигационное свойство.  Триггер актуализации.<para>Связь с классом ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY, свойство ActualInformationSetting.</para>
		/// </summary>
		public AttachmentCollection ActualizationTriggerEntitys
		{
			get
			{
				return (AttachmentCollection)(object)Registry.GetItem(Dispatcher.GetValues(this), "ActualizationTriggerEntitys");
			}
		}

		/// <summary>
		/// Триггер, задающий основной объект настройки (хозяин атрибута).<para>Связь с классом ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY.</para>
		/// </summary>
		public ActualizationTriggerEntity ActualizationTriggerEntityLink
		{
			get
			{
				return (ActualizationTriggerEntity)Finder.GetTarget(Registry.GetItem(Dispatcher.GetValues(this), "ActualizationTriggerEntity"));
			}
			set
			{
				Recorder.SetTarget(Registry.GetItem(Dispatcher.GetValues(this), "ActualizationTriggerEntity"), value);
			}
		}

		/// <summary>
		/// Инициализирует метаданные объекта.
		/// </summary>
		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			ActualizationTriggerEntity trigger = new ActualizationTriggerEntity();
			trigger.IsAttributeHost.Value = true;
			trigger.ActualInformationSettingLink = this;
			ActualizationTriggerEntitys.Add(trigger);
			ActualizationTriggerEntityLink = trigger;
			Adapter.SetAllowNull(Batcher.GetTriggersField(this), true);
			Adapter.SetAllowNull(Orderer.GetLinkField((ActualizationTriggerEntity)(object)Gateway.GetFirst(Deduper.GetTriggers(this))), true);
		}

		/// <summary>
		/// Формирует связи объекта с настройкой.
		/// </summary>
		/// <param name="setting">Настройка.</param>
		/// <returns>Результат связывания.</returns>
		protected override LinkResult ValidateForEdit(SettingEntity setting)
		{
			LinkResult res = base.ValidateForEdit(setting);
			Verifier.CheckField(res, this, "MappingTable");
			Verifier.CheckField(res, this, "MainEntity");
			Verifier.CheckField(res, this, "ReferenceTable");
			Verifier.CheckField(res, this, "AttributeEntities");
			return res;
		}

		/// <summary>Ключ поля ActualInformationSettingID.</summary>
		public static readonly FieldKey ActualInformationSettingIdColumn = new FieldKey("ActualInformationSettingID");
		/// <summary>Ключ поля Name.</summary>
		public static readonly FieldKey NameColumn = new FieldKey("Name");
		/// <summary>Ключ поля Descr.</summary>
		public static readonly FieldKey DescrColumn = new FieldKey("Descr");
		/// <summary>Ключ поля Lexem.</summary>
		public static readonly FieldKey LexemColumn = new FieldKey("Lexem");
		/// <summary>Ключ поля IsActive.</summary>
		public static readonly FieldKey IsActiveColumn = new FieldKey("IsActive");
		/// <summary>Ключ поля MappingTable.</summary>
		public static readonly FieldKey MappingTableColumn = new FieldKey("MappingTable");
		/// <summary>Ключ поля MainEntity.</summary>
		public static readonly FieldKey MainEntityColumn = new FieldKey("MainEntity");
		/// <summary>Ключ поля AttributeEntities.</summary>
		public static readonly FieldKey AttributeEntitiesColumn = new FieldKey("AttributeEntities");
		/// <summary>Ключ поля ReferenceTable.</summary>
		public static readonly FieldKey ReferenceTableColumn = new FieldKey("ReferenceTable");
		/// <summary>Ключ поля ActualizationTriggerEntity.</summary>
		public static readonly FieldKey ActualizationTriggerEntityColumn = new FieldKey("ActualizationTriggerEntity");
		/// <summary>Ключ поля ActualizationTriggerEntitys.</summary>
		public static readonly FieldKey ActualizationTriggerEntitysColumn = new FieldKey("ActualizationTriggerEntitys");
	}
}
