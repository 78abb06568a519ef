using ActualInformationSettings;
using App.Support;
using DataModel;
using System;

/// <summary>
/// Объект доменной модели ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY.
/// </summary>
namespace ActualizationTriggerEntities
{
	/// <summary>
	/// Триггер актуализации. 
	/// </summary>
	[Serializable()]
	public class ActualizationTriggerEntity : DataEntity
	{
		/// <summary>
		/// Коструктор триггер актуализации.
		/// </summary>
		public ActualizationTriggerEntity() : 
				base("ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY")
		{
		}

		/// <summary>
		/// Коструктор триггер актуализации.
		/// </summary>
		/// <param name="DataName">Наименование класса домена.</param>
		protected ActualizationTriggerEntity(string DataName) : 
				base(DataName)
		{
		}

		/// <summary>
		/// Коструктор триггер актуализации.
		/// </summary>
		/// <param name="od">Домен данного объекта.</param>
		/// <param name="apartment">Раздел домена данного объекта.</param>
		/// <param name="pkValue">Значение первичного ключа.</param>
		protected ActualizationTriggerEntity(ObjectDefinition od, SessionContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Коструктор триггер актуализации.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ActualizationTriggerEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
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
			return new ActualizationTriggerEntity(od, apartment, pkValue);
		}

		/// <summary>
		/// Создает экземпляр объекта.
		/// </summary>
		/// <returns>Экземпляр класса <see cref="DataRecord" />.</returns>
		protected override DataRecord CreateCopy()
		{
			return new ActualizationTriggerEntity(Wrapper.GetDataName(this));
		}

		/// <summary>
		/// Первичный ключ.<para>ID.</para>
		/// </summary>
		public IdField ActualizationTriggerEntityID
		{
			get
			{
				return (IdField)(object)Registry.GetItem(Dispatcher.GetValues(this), "ActualizationTriggerEntityID");
			}
		}

		/// <summary>
		/// Маршрут к объекту.<para>Маршрут к объекту.</para>
		/// </summary>
		public PropertyValue PathToObject
		{
			get
			{
				return (PropertyValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "PathToObject");
			}
		}

		/// <summary>
		/// Объект - атрибут (иначе - сичленная сущность).<para>Принимает значение истина, если объект является атрибутом, иначе - сичленная сущность.</para>
		/// </summary>
		public BooleanValue IsAttributeHost
		{
			get
			{
				return (BooleanValue)(object)Registry.GetItem(Dispatcher.GetValues(this), "IsAttributeHost");
			}
		}

		/// <summary>
		/// RU:Навигационное свойство. Информация об актуальности.<para>Связь с классом ZENDEVIA.ACTUAL_INFORMATION_SETTING, свойство ActualizationTriggerEntitys.</para>
		/// </summary>
		public ActualInformationSetting ActualInformationSettingLink
		{
			get
			{
				return (ActualInformationSetting)Finder.GetTarget(Registry.GetItem(Dispatcher.GetValues(this), "ActualInformationSetting"));
			}
			set
			{
				Recorder.SetTarget(Registry.GetItem(Dispatcher.GetValues(this), "ActualInformationSetting"), value);
			}
		}

		/// <summary>
		/// RU:Навигационное свойство. Объекты - атрибуты (иначе - сичленные сущности).<para>Связь с классом ZENDEVIA.ENTITY, ленивая загрузка.</para>
		/// </summary>
		public EntityCollection Entities
		{
			get
			{
				return (EntityCollection)Finder.GetTarget(Registry.GetItem(Dispatcher.GetValues(this), "Entities"));
			}
			set
			{
				Recorder.SetTarget(Registry.GetItem(Dispatcher.GetValues(this), "Entities"), value);
			}
		}

		/// <summary>
		/// Инициализирует метаданные объекта.
		/// </summary>
		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			Adapter.SetAllowNull(Orderer.GetIsAttributeHostField(this), false);
		}

		/// <summary>Ключ поля ActualizationTriggerEntityID.</summary>
		public static readonly FieldKey ActualizationTriggerEntityIdColumn = new FieldKey("ActualizationTriggerEntityID");
		/// <summary>Ключ поля PathToObject.</summary>
		public static readonly FieldKey PathToObjectColumn = new FieldKey("PathToObject");
		/// <summary>Ключ поля IsAttributeHost.</summary>
		public static readonly FieldKey IsAttributeHostColumn = new FieldKey("IsAttributeHost");
		/// <summary>Ключ поля ActualInformationSetting.</summary>
		public static readonly FieldKey ActualInformationSettingColumn = new FieldKey("ActualInformationSetting");
		/// <summary>Ключ поля Entities.</summary>
		public static readonly FieldKey EntitiesColumn = new FieldKey("Entities");
	}
}
