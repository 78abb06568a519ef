namespace RequestActivity {
using System;
using System.Runtime.Serialization;
using App.Support;

  /// <summary>
  /// Заявка на выполнение работ
  /// </summary>
  [Serializable()]
  public class RequestActivityRecord : ActorDocuments.ActorMovableDocument { 

#pragma warning disable 0219
    public static readonly FieldKey DescriptionKey = new FieldKey("Descr");
    public static readonly FieldKey RequestTypeKey = new FieldKey("RequestType");
    public static readonly FieldKey WorkYearKey = new FieldKey("WorkYear");
#pragma warning restore 0219

    #region Constructors

    public RequestActivityRecord() : 
            base("ZENDEVIA.REQUEST_ACTIVITY") {
    }

    protected RequestActivityRecord(String DataName) : 
            base(DataName) {
    }

    protected RequestActivityRecord(ObjectDefinition od, SessionContext apartment, object pkValue) : 
            base(od, apartment, pkValue) {
    }

    protected RequestActivityRecord(SerializationInfo info, StreamingContext context) : 
            base(info, context) {
    }
    #endregion

    #region Methods implementation

    /// <summary>
    /// Создание нового экземпляра класса RequestActivityRecord.
    /// </summary>
    /// <param name="od">Набор данных объекта, к которому будет принадлежать новый объект</param>
    /// <param name="apartment">Раздел набора данных объекта, к которому будет принадлежать новый объект</param>
    /// <param name="pkValue">Значение первичного ключа</param>
    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
        return new RequestActivityRecord(od, apartment, pkValue); 
    }

    /// <summary>
    /// Создание копии экземпляра класса RequestActivityRecord.
    /// </summary>
    protected override DataRecord CreateCopy() {
        return new RequestActivityRecord(Wrapper.GetDataName(this)); 
    }

    /// <summary>
    /// Описание заявки
    /// </summary>
    public PropertyValue Description {
        get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Descr");}
    }

    /// <summary>
    /// Вид заявки   </para> I - На установку комплектующих, оснастки и расходных материалов в инструментально - раздаточную кладовую  </para> R - На доставку комплектующих, оснастки и расходных материалов в производственное подразделение.
    /// </summary>
    public CodeValue RequestType {
        get { return (CodeValue)Registry.GetField(Dispatcher.GetFields(this), "RequestType");}
    }

    /// <summary>
    /// Год документооборота
    /// </summary>
    public WorkYear WorkYear {
        get { return (WorkYear)Finder.GetTarget(Registry.GetField(Dispatcher.GetFields(this), "WorkYear"));}
        set { Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "WorkYear"), value);}
    }
    #endregion
  }  
}
