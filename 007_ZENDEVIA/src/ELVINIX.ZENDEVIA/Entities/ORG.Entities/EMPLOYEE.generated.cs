namespace App.Personnel
{


	using System;

	using System.Runtime.Serialization;





/// <summary>
	/// There are data entities in the mp.Entities library which represent entities from the database EMPLOYEE
	/// </summary>
	[Serializable]
	public class Employee : DataModel.DataEntity
	{





			/// <summary>
		/// There is constructor of entity EMPLOYEE
		/// </summary>
		public Employee() : 
				base("ZENDEVIA.EMPLOYEE")
		{
		}

        /// <summary>
        /// There is protected constructor of entity EMPLOYEE.
        /// This constructor is used when user uses own DataName.
        /// </summary>
        /// <param name="DataName">User's DataName</param>
        protected Employee(string DataName) :
            base(DataName)
        {
        }




		/// <summary>
		/// There is copy constructor of entity EMPLOYEE.
		/// </summary>
		/// <param name="od">Object definition</param>
		/// <param name="apartment">Session context</param>
		/// <param name="pkValue">Primary key value</param>
		protected Employee(ObjectDefinition od, SessionContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}

		public static readonly FieldKey F_EmployeeID = new FieldKey("EmployeeID");
		
		public static readonly FieldKey F_DateBegin = new FieldKey("DateBegin");
		
		public static readonly FieldKey F_DateEnd = new FieldKey("DateEnd");
		
		public static readonly FieldKey F_Document = new FieldKey("Document");
		
		public static readonly FieldKey F_StaffPosition = new FieldKey("StaffPosition");
		
		public static readonly FieldKey F_Person = new FieldKey("Person");



		#region ColumnsGeneratedProps

		/// <summary>
		/// There is property for work with RU:Табельный номер сотрудника in entity EMPLOYEE
		/// </summary>
		public IdField EmployeeID { get { return (IdField)this["EmployeeID"]; } }

		/// <summary>
		/// There is property for work with RU:Дата с in entity EMPLOYEE
		/// </summary>
		public DateTimeValue DateBegin { get { return (DateTimeValue)this["DateBegin"]; } }

		/// <summary>
		/// There is property for work with RU:Дата по in entity EMPLOYEE
		/// </summary>
		public DateTimeValue DateEnd { get { return (DateTimeValue)this["DateEnd"]; } }

		/// <summary>
		/// There is property for work with RU:Документы, определяющие назначение сотрудника на должность in entity EMPLOYEE
		/// </summary>
		public Documents.Document Document { get  { return (Documents.Document) this["Document"].Value; } set { this["Document"].Value = value; } }

		/// <summary>
		/// There is property for work with RU:Должность ШР сотрудника в орг. структуре in entity EMPLOYEE
		/// </summary>
		public StaffPositions.StaffPosition StaffPosition { get  { return (StaffPositions.StaffPosition) this["StaffPosition"].Value; } set { this["StaffPosition"].Value = value; } }

		/// <summary>
		/// There is property for work with RU:Персона in entity EMPLOYEE
		/// </summary>
		public PersonsData Person { get  { return (PersonsData) this["Person"].Value; } set { this["Person"].Value = value; } }

		#endregion









        #region ISerializable functions

        /// <summary>
        /// There is constructor needed for entity EMPLOYEE
        /// </summary>
        protected Employee(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }


		/// <summary>
		/// There is a realization of CreateInstance function
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by)
		{
			return new Employee(f, @as, by);
		}



		/// <summary>
		/// There is a realization of Duplicate function
		/// </summary>
		protected override DataRecord CreateCopy()
		{
			return new Employee(App.Support.Wrapper.GetDataName(this));
		}






        #endregion




	}


}
