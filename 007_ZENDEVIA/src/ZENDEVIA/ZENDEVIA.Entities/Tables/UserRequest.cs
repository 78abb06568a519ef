using System;
using System.Runtime.Serialization;

using App.Support;
using DataModel;
using UserEntities;

namespace UserRequests
{
    #region Таблица "ZENDEVIA.USER_REQUEST"
    /// <summary>
    /// Таблица "ZENDEVIA.USER_REQUEST"
    /// </summary>
	[Serializable()]
    public class UserRequest : DataEntity
    {
        #region Конструкторы и преобразователи
        /// <summary>
        /// Конструктор класса UserRequest
        /// </summary>
        public UserRequest():
            base("ZENDEVIA.USER_REQUEST")
        {
        }

        /// <summary>
        /// Конструктор класса UserRequest
        /// </summary>
        protected UserRequest(string DataName):
            base(DataName)
        {
        }

        /// <summary>
		/// Конструктор класса UserRequest
		/// </summary>
		protected UserRequest(ObjectDefinition od,
                       SessionContext apartment, object pkValue)
		    :base(od, apartment, pkValue)
		{
        }
        #region Constructor
		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
        protected UserRequest(
			SerializationInfo info,
			StreamingContext context
		) : base(info, context)
		{
		}
        #endregion

        #region Clone
        /// <summary>
        /// Получение нового объекта UserRequest
        /// </summary>
        /// 
        /// <param name="od">Описание объекта</param>
        /// <param name="as">Контекст объекта</param>
        /// <param name="by">Pk для нового объекта</param>
        /// 
        /// <returns>Новый объект этого класса</returns>
        protected override DataRecord CreateInstance(ObjectDefinition od,
            SessionContext @as, object by)
        {
            return new UserRequest(od, @as, by);
        }
        #endregion

        /// <summary>
        /// Создание копии сущности
        /// </summary>
        /// 
        /// <returns>Новая сущность</returns>
        protected override DataRecord CreateCopy()
        {
            return new UserRequest(Wrapper.GetDataName(this));
        }
        #endregion

        #region Accessory
        /// <summary>
        /// Первичный ключ таблицы (ID)
        /// </summary>
        public IdField UserRequestID
        {
            get
            {
                return (IdField)GetFieldObject("UserRequestID");
            }
        }
        /// <summary>
        /// Фамилия
        /// </summary>
        public PropertyValue LastName
        {
            get
            {
                return (PropertyValue)GetFieldObject("LastName");
            }
        }
        /// <summary>
        /// Имя
        /// </summary>
        public PropertyValue FirstName
        {
            get
            {
                return (PropertyValue)GetFieldObject("FirstName");
            }
        }
        /// <summary>
        /// Отчество
        /// </summary>
        public PropertyValue MiddleName
        {
            get
            {
                return (PropertyValue)GetFieldObject("MiddleName");
            }
        }
        /// <summary>
        /// Email
        /// </summary>
        public PropertyValue Email
        {
            get
            {
                return (PropertyValue)GetFieldObject("Email");
            }
        }
        /// <summary>
        /// Телефон
        /// </summary>
        public PropertyValue PhoneNumber
        {
            get
            {
                return (PropertyValue)GetFieldObject("PhoneNumber");
            }
        }
        /// <summary>
        /// Код учреждения
        /// </summary>
        public PropertyValue OrgCode
        {
            get
            {
                return (PropertyValue)GetFieldObject("OrgCode");
            }
        }
        /// <summary>
        /// Дата регистрации заявки
        /// </summary>
        public DateTimeValue RequestDate
        {
            get
            {
                return (DateTimeValue)GetFieldObject("RequestDate");
            }
        }
        /// <summary>
        /// Домен предоставленный
        /// </summary>
        public PropertyValue RegistrationDomen
        {
            get
            {
                return (PropertyValue)GetFieldObject("RegistrationDomen");
            }
        }
        /// <summary>
        /// Комментарий
        /// </summary>
        public PropertyValue Comment
        {
            get
            {
                return (PropertyValue)GetFieldObject("Comment");
            }
        }
        /// <summary>
        /// Специальность
        /// </summary>
        public PropertyValue Speciality
        {
            get
            {
                return (PropertyValue)GetFieldObject("Speciality");
            }
        }
        /// <summary>
        /// статус запроса
        /// </summary>
        public CodeValue RequestStatus
        {
            get
            {
                return (CodeValue)GetFieldObject("RequestStatus");
            }
        }
        /// <summary>
        /// Запрашиваемая роль
        /// </summary>
        public CodeValue RequestedUserRole
        {
            get
            {
                return (CodeValue)GetFieldObject("RequestedUserRole");
            }
        }
        /// <summary>
        /// ТИП запроса
        /// </summary>
        public CodeValue RequestType
        {
            get
            {
                return (CodeValue)GetFieldObject("RequestType");
            }
        }
        /// <summary>
        /// проверяющий
        /// </summary>
        public UserEntity UserVerifier
        {
            get
            {
                return (UserEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "UserVerifier"));
            }
            set
            {
                Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "UserVerifier"), value);
            }
        }
        /// <summary>
        /// Принявший решение
        /// </summary>
        public UserEntity Users
        {
            get
            {
                return (UserEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Users"));
            }
            set
            {
                Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Users"), value);
            }
        }
        /// <summary>
        /// Файлы заявки
        /// </summary>
        public AttachmentCollection UserRequestFiles
        {
            get
            {
                return (AttachmentCollection)GetFieldObject("UserRequestFiles");
            }
        }

        private object GetFieldObject(string name)
        {
            return Registry.GetField(Dispatcher.GetFields(this), name);
        }
        #endregion

        #region Связи
        /// <summary>
        /// Инициализация связей таблицы
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            Balancer.SetCount(Pooler.GetKeyFields(this), 0);
            Balancer.SetCount(Pooler.GetLinkFields(this), 0);
        }
        #endregion

		#region Индексы полей
		/// <summary>
        /// Ключ поля UserRequestID
        /// </summary>
        public static readonly FieldKey UserRequestIdField = 
            new FieldKey("UserRequestID");
        /// <summary>
        /// Ключ поля LastName
        /// </summary>
        public static readonly FieldKey LastNameField = 
            new FieldKey("LastName");
        /// <summary>
        /// Ключ поля FirstName
        /// </summary>
        public static readonly FieldKey FirstNameField = 
            new FieldKey("FirstName");
        /// <summary>
        /// Ключ поля MiddleName
        /// </summary>
        public static readonly FieldKey MiddleNameField = 
            new FieldKey("MiddleName");
        /// <summary>
        /// Ключ поля Email
        /// </summary>
        public static readonly FieldKey EmailField = 
            new FieldKey("Email");
        /// <summary>
        /// Ключ поля PhoneNumber
        /// </summary>
        public static readonly FieldKey PhoneNumberField = 
            new FieldKey("PhoneNumber");
        /// <summary>
        /// Ключ поля OrgCode
        /// </summary>
        public static readonly FieldKey OrgCodeField = 
            new FieldKey("OrgCode");
        /// <summary>
        /// Ключ поля RequestDate
        /// </summary>
        public static readonly FieldKey RequestDateField = 
            new FieldKey("RequestDate");
        /// <summary>
        /// Ключ поля RegistrationDomen
        /// </summary>
        public static readonly FieldKey RegistrationDomenField = 
            new FieldKey("RegistrationDomen");
        /// <summary>
        /// Ключ поля Comment
        /// </summary>
        public static readonly FieldKey CommentField = 
            new FieldKey("Comment");
        /// <summary>
        /// Ключ поля Speciality
        /// </summary>
        public static readonly FieldKey SpecialityField = 
            new FieldKey("Speciality");
        /// <summary>
        /// Ключ поля RequestStatus
        /// </summary>
        public static readonly FieldKey RequestStatusField = 
            new FieldKey("RequestStatus");
        /// <summary>
        /// Ключ поля RequestedUserRole
        /// </summary>
        public static readonly FieldKey RequestedUserRoleField = 
            new FieldKey("RequestedUserRole");
        /// <summary>
        /// Ключ поля RequestType
        /// </summary>
        public static readonly FieldKey RequestTypeField = 
            new FieldKey("RequestType");
        /// <summary>
        /// Ключ поля UserVerifier
        /// </summary>
        public static readonly FieldKey UserVerifierField = 
            new FieldKey("UserVerifier");
        /// <summary>
        /// Ключ поля Users
        /// </summary>
        public static readonly FieldKey UsersField = 
            new FieldKey("Users");
        /// <summary>
        /// Ключ ссылки UserRequestFiles
        /// </summary>
        public static readonly FieldKey UserRequestFilesField = 
            new FieldKey("UserRequestFiles");
		#endregion
    }
    #endregion
}
