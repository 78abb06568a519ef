/*
 * Defines the organization-name entity, bound to ORG.ORGANIZATION_NAME on top of ActorName, with
 * full and short name attributes and a link to an organization form.
 * Organization.ActualOrganizationName holds an entity of this type.
 */
#pragma warning disable

using System;
using Shared;

namespace OrganizationNames
{
    [Serializable()]
    public  class OrganizationName : ActorName
    {
        /// <summary>
        /// The public constructor fixes the data name, and the protected one lets CreateCopy reuse
        /// another.
        /// </summary>
        public OrganizationName():base("ORG.ORGANIZATION_NAME")
        {}
        

        protected OrganizationName(string DataName):base(DataName)
        {}
        

        protected OrganizationName(Database od, Partition apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {

        }

        protected OrganizationName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {

        }

        /// <summary>
        /// Returns an OrganizationName for the given database, partition and key.
        /// </summary>
        protected override EntityBase CreateInstance(Database objectDefinition, Partition apartment, object pkValue)
		{
			return  new OrganizationName(objectDefinition, apartment, pkValue);
		}

		/// <summary>
		/// Copies only DataName into a new instance.
		/// </summary>
		protected override EntityBase CreateCopy()
		{
			return  new OrganizationName( this.DataName);
		}


        #region Ids
        
		public static readonly ColumnDescriptor NameFullColumn = new ColumnDescriptor("NameFull");
		public static readonly ColumnDescriptor NameShortColumn = new ColumnDescriptor("NameShort");
		public static readonly ColumnDescriptor OrganizationFormColumn = new ColumnDescriptor("OrganizationForm");
		#endregion
		
        #region Attributes
		
		/// <summary>
		/// NameFull and NameShort return their field objects cast to NameValue, whereas
		/// OrganizationForm below unwraps Value and can be assigned.
		/// </summary>
		public    NameValue NameFull
		{
			get
			{
				return (NameValue) this.Fields["NameFull"];
			}
		}
		
		public    NameValue NameShort
		{
			get
			{
				return (NameValue) this.Fields["NameShort"];
			}
		}
		
		public    OrganizationForms.OrganizationForm OrganizationForm
		{
			get
			{
				return (OrganizationForms.OrganizationForm) this.Fields["OrganizationForm"].Value;
			}
			set
			{
				this.Fields["OrganizationForm"].Value = value;
			}
		}
		
        #endregion
    }
}
#pragma warning restore
