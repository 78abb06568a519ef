namespace App.Settings
{
    #region Общие using-директивы

    using System;
    using System.Runtime.Serialization;

    using App.Support;
    using DataModel;

    #endregion
    
    /// <summary>
    /// Настройка контроля уникальности
    /// </summary>
    [Serializable]
    public class UniquenessControlSetting : DataEntity
    {
        #region Constructors
        
        /// <summary>
        /// Конструктор для создания нового объекта типа UniquenessControlSetting
        /// </summary>
        public UniquenessControlSetting() : base("ZENDEVIA.UNIQUENESS_CONTROL_SETTING")
        {}
        
        /// <summary>
        /// Конструктор для создания объекта типа UniquenessControlSetting с указанным именем сущности
        /// </summary>
        /// <param name="DataName">Имя сущности</param>
        protected UniquenessControlSetting(string DataName) : base(DataName)
        {}
        
        /// <summary>
        /// Конструктор для создания объекта типа UniquenessControlSetting для сущности по его идентификатору
        /// </summary>
        /// <param name="od">Описание объекта, в котором будет находиться создаваемый объект</param>
        /// <param name="apartment">Раздел, которому будет принадлежать создаваемый объект</param>
        /// <param name="pkValue">Идентификатор создаваемого объекта</param>
        protected UniquenessControlSetting(ObjectDefinition od, SessionContext apartment, object pkValue) : base (od, apartment, pkValue)
        {}
        
        /// <summary>
        /// Конструктор для десериализации объекта типа UniquenessControlSetting
        /// </summary>
        /// <param name="info">Данные, необходимые для десериализации</param>
        /// <param name="context">Описание источника и назначения сериализованного потока, связанного с данным объектом</param>
        protected UniquenessControlSetting(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
        #endregion

        #region Фабричные методы
        /// <summary>
        /// Фабричный метод для создания объектов с виртуальной идентификацией
        /// </summary>
        /// <param name="od">Описание объекта, в котором будет находиться создаваемый объект</param>
        /// <param name="apartment">Раздел, которому будет принадлежать создаваемый объект</param>
        /// <param name="pkValue">Идентификатор создаваемого объекта</param>
        /// <returns></returns>
        protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
        {
            return new UniquenessControlSetting(od, apartment, pkValue);
        }

        /// <summary>
        /// Фабричный метод для создания объектов без идентификации
        /// </summary>
        /// <returns></returns>
        protected override DataRecord CreateCopy()
        {
            return new UniquenessControlSetting(Wrapper.GetDataName(this));
        }
        #endregion

        #region Implementation of atributes
        /// <summary>
        /// UniquenessControlSettingID
        /// </summary>
        public IdField SettingId
        {
            get { return (IdField)Registry.GetItem(Dispatcher.GetValues(this), "UniquenessControlSettingID"); }
        }
        /// <summary>
        /// Путь атрибута словаря
        /// </summary>
        public PropertyValue AttributePath
        {
            get { return (PropertyValue)Registry.GetItem(Dispatcher.GetValues(this), "DictionaryAttributePath"); }
        }
        /// <summary>
        /// Объект
        /// </summary>
        public PropertyValue DictionaryObjectId
        {
            get { return (PropertyValue)Registry.GetItem(Dispatcher.GetValues(this), "DictionaryObjectID"); }
        }
        /// <summary>
        /// Лексема
        /// </summary>
        public PropertyValue Lexem
        {
            get { return (PropertyValue)Registry.GetItem(Dispatcher.GetValues(this), "Lexem"); }
        }
        /// <summary>
        /// Искать все объекты до
        /// </summary>
        public PropertyValue ObjectsToClose
        {
            get { return (PropertyValue)Registry.GetItem(Dispatcher.GetValues(this), "ObjectsToClose"); }
        }
        /// <summary>
        /// Закрывающая лексема
        /// </summary>
        public PropertyValue CloseLexem
        {
            get { return (PropertyValue)Registry.GetItem(Dispatcher.GetValues(this), "CloseLexem"); }
        }
        /// <summary>
        /// Тип лексемы для добавления в текст
        /// </summary>
        public CodeValue LexemType
        {
            get { return (CodeValue)Registry.GetItem(Dispatcher.GetValues(this), "LexemType"); }
        }
        /// <summary>
        /// Значения справочника
        /// </summary>
        public EntityCollection Entities
        {
            get { return (EntityCollection)Finder.Resolve(Registry.GetItem(Dispatcher.GetValues(this), "Entities")); }
            set { Recorder.Assign(Registry.GetItem(Dispatcher.GetValues(this), "Entities"), value); }
        }
        #endregion

        /// <summary>
        /// UniquenessControlSettingID
        /// </summary>
        public static readonly FieldKey SettingIdKey = new FieldKey("UniquenessControlSettingID");
        /// <summary>
        /// Путь атрибута словаря
        /// </summary>
        public static readonly FieldKey AttributePathKey = new FieldKey("DictionaryAttributePath");
        /// <summary>
        /// Объект
        /// </summary>
        public static readonly FieldKey DictionaryObjectIdKey = new FieldKey("DictionaryObjectID");
        /// <summary>
        /// Лексема
        /// </summary>
        public static readonly FieldKey LexemKey = new FieldKey("Lexem");
        /// <summary>
        /// Искать все объекты до
        /// </summary>
        public static readonly FieldKey ObjectsToCloseKey = new FieldKey("ObjectsToClose");
        /// <summary>
        /// Закрывающая лексема
        /// </summary>
        public static readonly FieldKey CloseLexemKey = new FieldKey("CloseLexem");
        /// <summary>
        /// Тип лексемы для добавления в текст
        /// </summary>
        public static readonly FieldKey LexemTypeKey = new FieldKey("LexemType");
        /// <summary>
        /// Значения справочника
        /// </summary>
        public static readonly FieldKey EntitiesKey = new FieldKey("Entities");
    }
}
