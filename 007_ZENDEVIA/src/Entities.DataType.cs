namespace DocumentSpecification {
using System;
using System.Runtime.Serialization;
using App.Support;
using Formatter = App.Support.Formatter;

  /// <summary>
  /// Настройки форм документов
  /// </summary>
  [Serializable()]
  public class DocumentSpecificationSettingItem : DataModel.DataEntity { 

#pragma warning disable 0219
    public static readonly FieldKey DocumentSpecificationSettingItemIdKey = new FieldKey("DocumentSpecificationSettingItemID");
    public static readonly FieldKey NameKey = new FieldKey("Name");
    public static readonly FieldKey ValueLexemKey = new FieldKey("ValueLexem");
    public static readonly FieldKey IndexNumberKey = new FieldKey("IndexNumber");
    public static readonly FieldKey ObjectLexemKey = new FieldKey("ObjectLexem");
    public static readonly FieldKey ItemsLexemKey = new FieldKey("ItemsLexem");
    public static readonly FieldKey FormContextKey = new FieldKey("FormContext");
    public static readonly FieldKey GroupLexemKey = new FieldKey("GroupLexem");
    public static readonly FieldKey ExcludeLexemKey = new FieldKey("ExcludeLexem");
    public static readonly FieldKey EditModeKey = new FieldKey("EditMode");
    public static readonly FieldKey DocumentSpecificationSettingKey = new FieldKey("DocumentSpecificationSetting");
#pragma warning restore 0219

    private Expressions.ObjectExpression cachedForm;
    private Expressions.ObjectExpression cachedSetting;
    private Expressions.ObjectExpression cachedItem;
    private Expressions.ObjectExpression cachedGroup;
    private Expressions.ObjectExpression cachedContext;

    #region Constructors

    public DocumentSpecificationSettingItem() : 
            base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM") {
    }

    protected DocumentSpecificationSettingItem(String DataName) : 
            base(DataName) {
    }

    protected DocumentSpecificationSettingItem(ObjectDefinition od, SessionContext apartment, object pkValue) : 
            base(od, apartment, pkValue) {
    }

    protected DocumentSpecificationSettingItem(SerializationInfo info, StreamingContext context) : 
            base(info, context) {
    }
    #endregion

    #region Methods implementation

    /// <summary>
    /// Создание нового экземпляра класса DocumentSpecificationSettingItem.
    /// </summary>
    /// <param name="od">Набор данных объекта, к которому будет принадлежать новый объект</param>
    /// <param name="apartment">Раздел набора данных объекта, к которому будет принадлежать новый объект</param>
    /// <param name="pkValue">Значение первичного ключа</param>
    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
        return new DocumentSpecificationSettingItem(od, apartment, pkValue); 
    }

    /// <summary>
    /// Создание копии экземпляра класса DocumentSpecificationSettingItem.
    /// </summary>
    protected override DataRecord CreateCopy() {
        return new DocumentSpecificationSettingItem(Wrapper.GetDataName(this)); 
    }

    /// <summary>
    /// Первичный ключ
    /// </summary>
    public IdField DocumentSpecificationSettingItemId {
        get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSettingItemID");}
    }

    /// <summary>
    /// Наименование
    /// </summary>
    public PropertyValue Name {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Name");}
    }

    /// <summary>
    /// Лексема данных
    /// </summary>
    public PropertyValue ValueLexem {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ValueLexem");}
    }

    /// <summary>
    /// Порядковый номер
    /// </summary>
    public CountValue IndexNumber {
        get { return (CountValue)Registry.GetField(Dispatcher.GetFields(this), "IndexNumber");}
    }

    /// <summary>
    /// Лексема объекта
    /// </summary>
    public PropertyValue ObjectLexem {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ObjectLexem");}
    }

    /// <summary>
    /// Лексема для работы с объектами массивами
    /// </summary>
    public PropertyValue ItemsLexem {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ItemsLexem");}
    }

    /// <summary>
    /// Контекст объекта формы
    /// </summary>
    public PropertyValue FormContext {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "FormContext");}
    }

    /// <summary>
    /// Лексема объекта для группировки
    /// </summary>
    public PropertyValue GroupLexem {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "GroupLexem");}
    }

    /// <summary>
    /// Лексема объекта для исключения
    /// </summary>
    public PropertyValue ExcludeLexem {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ExcludeLexem");}
    }

    /// <summary>
    /// Режим редактирования </para> 0 - R/O (необходимо использование фильтрации) </para> 1 - R/O (необходимо использование JOIN если не разрешено редактирование полей документа)  </para> 2 - все поля документа R/W  </para> 3 - R/W в зависимости от статуса
    /// </summary>
    public CodeValue EditMode {
        get { return (CodeValue)Registry.GetField(Dispatcher.GetFields(this), "EditMode");}
    }

    /// <summary>
    /// Справочник настроек форм документов
    /// </summary>
    public DocumentSpecifications.DocumentSpecificationSetting DocumentSpecificationSetting {
        get {return (DocumentSpecifications.DocumentSpecificationSetting)Finder.GetTarget(Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSetting"));}
        set {Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "DocumentSpecificationSetting"), value);}
    }

    /// <summary> 
    /// Инициализация переменных.
    /// </summary>
    protected override void InitializeDefaults() {
      base.InitializeDefaults();
      Balancer.SetLevel(Nester.GetVariables(this), 0);
    }

    /// <summary>
    /// Задание способа отображения объекта в форме
    /// </summary>
    protected override LinkResult ValidateForEdit(SettingEntity setting) {
      LinkResult result = base.ValidateForEdit(setting);
      if (Identifier.AreEqual(setting.FormName, "DocumentSpecificationSettingItemForm")) {
        Verifier.AddCaption(result, this, "IndexNumber");
      }
      return result;
    }

    /// <summary>
    /// Получение лексемы объекта
    /// </summary>
    public Expressions.ObjectExpression Form {
      get {
        if (!ReferenceEquals(cachedForm, null))
          return cachedForm;

        String expressionText = Visitor.GetFormText(this);

        if(Collector.IsEmpty(expressionText))
          return null;

        cachedForm = (Expressions.ObjectExpression)Navigator.Parse(Formatter.Format(expressionText));
        return cachedForm;
      }
    }

    /// <summary>
    /// Получение лексемы данных
    /// </summary>
    public Expressions.ObjectExpression Setting {
      get {
        if (!ReferenceEquals(cachedSetting, null))
          return cachedSetting;

        String expressionText = Visitor.GetSettingText(this);

        if(Collector.IsEmpty(expressionText))
          return null;

        cachedSetting = (Expressions.ObjectExpression)Navigator.Parse(Formatter.Format(expressionText));
        return cachedSetting;
      }
    }

    /// <summary>
    /// Получение лексемы для работы с объектами массивами
    /// </summary>
    public Expressions.ObjectExpression Item {
      get {
        if (!ReferenceEquals(cachedItem, null))
          return cachedItem;

        String expressionText = Visitor.GetItemText(this);

        if(Collector.IsEmpty(expressionText))
          return null;

        cachedItem = (Expressions.ObjectExpression)Navigator.Parse(Formatter.Format(expressionText));
        return cachedItem;
      }
    }

    /// <summary>
    /// Получение лексемы объекта для группировки
    /// </summary>
    public Expressions.ObjectExpression Group {
      get {
        if (!ReferenceEquals(cachedGroup, null))
          return cachedGroup;

        String expressionText = Visitor.GetGroupText(this);

        if(Collector.IsEmpty(expressionText))
          return null;

        cachedGroup = (Expressions.ObjectExpression)Navigator.Parse(Formatter.Format(expressionText));
        return cachedGroup;
      }
    }

    /// <summary>
    /// Получение контекста объекта формы
    /// </summary>
    public Expressions.ObjectExpression Context {
      get {
        if (!ReferenceEquals(cachedContext, null))
          return cachedContext;

        String expressionText = Visitor.GetContextText(this);

        if(Collector.IsEmpty(expressionText))
          return null;

        cachedContext = (Expressions.ObjectExpression)Navigator.Parse(Formatter.Format(expressionText));
        return cachedContext;
      }
    }
    #endregion
  }  
}
