namespace App.OrganizationNames
{


	using System;

	using System.Runtime.Serialization;


/// <summary>
	/// There are data entities in the mp.Entities library which represent entities from the database ORGANIZATION_NAME
	/// </summary>
	[Serializable]
	public class OrganizationName : ZENDEVIA_ACTOR_NAME
	{




			/// <summary>
		/// There is constructor of entity ORGANIZATION_NAME
		/// </summary>
		public OrganizationName() : 
				base("ZENDEVIA.ORGANIZATION_NAME")
		{
		}

        /// <summary>
        /// There is protected constructor of entity ORGANIZATION_NAME.
        /// This constructor is used when user uses own DataName.
        /// </summary>
        /// <param name="DataName">User's DataName</param>
        protected OrganizationName(string DataName) :
            base(DataName)
        {
        }




		/// <summary>
		/// There is copy constructor of entity ORGANIZATION_NAME.
		/// </summary>
		/// <param name="od">Object definition</param>
		/// <param name="apartment">Session context</param>
		/// <param name="pkValue">Primary key value</param>
		protected OrganizationName(ObjectDefinition od, SessionContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}

		public static readonly FieldKey F_ActorDocument = new FieldKey("ActorDocument");
		#region ColumnsGeneratedProps

		/// <summary>
		/// There is property for work with RU:Документ в entity ORGANIZATION_NAME
		/// </summary>
		public Medcare.ActorDocument.ActorDocument2 ActorDocument { get  { return (Medcare.ActorDocument.ActorDocument2) this["ActorDocument"].Value; } set { this["ActorDocument"].Value = value; } }
		#endregion









        #region ISerializable functions

        /// <summary>
        /// There is constructor needed for entity ORGANIZATION_NAME
        /// </summary>
        protected OrganizationName(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }


		/// <summary>
		/// There is a realization of CreateInstance function
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by)
		{
			return new OrganizationName(f, @as, by);
		}



		/// <summary>
		/// There is a realization of Duplicate function
		/// </summary>
		protected override DataRecord CreateCopy()
		{
			return new OrganizationName(App.Support.Wrapper.GetDataName(this));
		}






        #endregion




	}


}
