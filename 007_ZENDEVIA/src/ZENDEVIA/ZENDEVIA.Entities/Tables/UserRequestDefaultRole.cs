using System;
using System.Runtime.Serialization;

using App.Support;
using DataModel;

namespace UserRequestDefaultRoles
{
    #region Таблица "ZENDEVIA.USER_REQUEST_DEFAULT_ROLE"
    /// <summary>
    /// Таблица "ZENDEVIA.USER_REQUEST_DEFAULT_ROLE"
    /// </summary>
	[Serializable()]
    public class UserRequestDefaultRole : DataEntity
    {
        #region Конструкторы и преобразователи
        /// <summary>
        /// Конструктор класса UserRequestDefaultRole
        /// </summary>
        public UserRequestDefaultRole():
            base("ZENDEVIA.USER_REQUEST_DEFAULT_ROLE")
        {
        }

        /// <summary>
        /// Конструктор класса UserRequestDefaultRole
        /// </summary>
        protected UserRequestDefaultRole(string DataName):
            base(DataName)
        {
        }

        /// <summary>
		/// Конструктор класса UserRequestDefaultRole
		/// </summary>
		protected UserRequestDefaultRole(ObjectDefinition od,
                       SessionContext apartment, object pkValue)
		    :base(od, apartment, pkValue)
		{
        }
        #region Constructor
		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
        protected UserRequestDefaultRole(
			SerializationInfo info,
			StreamingContext context
		) : base(info, context)
		{
		}
        #endregion

        #region Clone
        /// <summary>
        /// Получение нового объекта UserRequestDefaultRole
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
            return new UserRequestDefaultRole(od, @as, by);
        }
        #endregion

        /// <summary>
        /// Создание копии сущности
        /// </summary>
        /// 
        /// <returns>Новая сущность</returns>
        protected override DataRecord CreateCopy()
        {
            return new UserRequestDefaultRole(Wrapper.GetDataName(this));
        }
        #endregion

        #region Accessory
        /// <summary>
        /// Первичный ключ таблицы (ID)
        /// </summary>
        public IdField UserRequestDefaultRoleID
        {
            get
            {
                return (IdField)GetFieldObject("UserRequestDefaultRoleID");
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
        /// Роли
        /// </summary>
        public RoleCollection Roles
        {
            get
            {
                return (RoleCollection)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Roles"));
            }
            set
            {
                Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Roles"), value);
            }
        }

        private object GetFieldObject(string name)
        {
            return Registry.GetField(Dispatcher.GetFields(this), name);
        }
        #endregion

		#region Индексы полей
		/// <summary>
        /// Ключ поля UserRequestDefaultRoleID
        /// </summary>
        public static readonly FieldKey UserRequestDefaultRoleIdField = 
            new FieldKey("UserRequestDefaultRoleID");
        /// <summary>
        /// Ключ поля RequestedUserRole
        /// </summary>
        public static readonly FieldKey RequestedUserRoleField = 
            new FieldKey("RequestedUserRole");
        /// <summary>
        /// Ключ ссылки Roles
        /// </summary>
        public static readonly FieldKey RolesField = 
            new FieldKey("Roles");
		#endregion
    }
    #endregion
}
