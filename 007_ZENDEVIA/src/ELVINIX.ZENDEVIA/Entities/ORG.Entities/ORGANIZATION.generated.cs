namespace App.Organizations
{


	using System;

	using System.Runtime.Serialization;


/// <summary>
	/// There are data entities in the mp.Entities library which represent entities from the database ORGANIZATION
	/// </summary>
	[Serializable]
	public class Organization : OrganizationRecord
	{




			/// <summary>
		/// There is constructor of entity ORGANIZATION
		/// </summary>
		public Organization() : 
				base("ZENDEVIA.ORGANIZATION")
		{
		}

        /// <summary>
        /// There is protected constructor of entity ORGANIZATION.
        /// This constructor is used when user uses own DataName.
        /// </summary>
        /// <param name="DataName">User's DataName</param>
        protected Organization(string DataName) :
            base(DataName)
        {
        }




		/// <summary>
		/// There is copy constructor of entity ORGANIZATION.
		/// </summary>
		/// <param name="od">Object definition</param>
		/// <param name="apartment">Session context</param>
		/// <param name="pkValue">Primary key value</param>
		protected Organization(ObjectDefinition od, SessionContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}

		public static readonly FieldKey F_RSubordinationType = new FieldKey("RSubordinationType");
		
		public static readonly FieldKey F_ROrganizationType = new FieldKey("ROrganizationType");
		
		public static readonly FieldKey F_StaffPositions = new FieldKey("StaffPositions");
		
		public static readonly FieldKey F_ActorIndicatorValueGroups = new FieldKey("ActorIndicatorValueGroups");

		#region ColumnsGeneratedProps

		/// <summary>
		/// There is property for work with RU:Тип подчиненности организации in entity ORGANIZATION
		/// </summary>
		public Medcare.SubordinationType.SubordinationType2 RSubordinationType { get  { return (Medcare.SubordinationType.SubordinationType2) this["RSubordinationType"].Value; } set { this["RSubordinationType"].Value = value; } }

		/// <summary>
		/// There is property for work with RU:Тип организации in entity ORGANIZATION
		/// </summary>
		public OrganizationType ROrganizationType { get  { return (OrganizationType) this["ROrganizationType"].Value; } set { this["ROrganizationType"].Value = value; } }
		#endregion

		#region ChildCollectionsGeneratedProps

		/// <summary>
		/// There is property for work with collection RU:Должности ШР организации в entity ORGANIZATION
		/// </summary>
		public AttachmentCollection StaffPositions { get { return (AttachmentCollection) this["StaffPositions"]; } }

		/// <summary>
		/// There is property for work with collection RU:Группы значений типовых характеристик в entity ORGANIZATION
		/// </summary>
		public AttachmentCollection ActorIndicatorValueGroups { get { return (AttachmentCollection) this["ActorIndicatorValueGroups"]; } }
		#endregion









        #region ISerializable functions

        /// <summary>
        /// There is constructor needed for entity ORGANIZATION
        /// </summary>
        protected Organization(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }


		/// <summary>
		/// There is a realization of CreateInstance function
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by)
		{
			return new Organization(f, @as, by);
		}



		/// <summary>
		/// There is a realization of Duplicate function
		/// </summary>
		protected override DataRecord CreateCopy()
		{
			return new Organization(App.Support.Wrapper.GetDataName(this));
		}






        #endregion




	}


}
