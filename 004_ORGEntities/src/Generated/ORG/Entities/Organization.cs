/*
 * Extends the actor entity with organization data bound to ORG.ORGANIZATION: two flags, a current
 * name, a division, a collection of names and a link to an actor. Attribute and collection
 * properties return the field objects, while role properties go through each field's Value.
 * ConfigureMappings runs the after-load-attributes step itself and then adjusts two event flags.
 */
#pragma warning disable

using System;
using Shared;

namespace Organizations
{
    [Serializable()]
    public  class Organization : Actors.Actor
    {
        public Organization():base("ORG.ORGANIZATION")
        {}
        

        protected Organization(string DataName):base(DataName)
        {}
        

        protected Organization(Database od, Partition apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {

        }

        protected Organization(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {

        }

        /// <summary>
        /// Returns an Organization rather than a plain Actor for the given database, partition and
        /// key.
        /// </summary>
        protected override EntityBase CreateInstance(Database objectDefinition, Partition apartment, object pkValue)
		{
			return  new Organization(objectDefinition, apartment, pkValue);
		}

		/// <summary>
		/// Only DataName is carried into the copy by this call.
		/// </summary>
		protected override EntityBase CreateCopy()
		{
			return  new Organization( this.DataName);
		}


        #region Ids
        
		public static readonly ColumnDescriptor IsLegalEntityColumn = new ColumnDescriptor("IsLegalEntity");
		public static readonly ColumnDescriptor UseBranchDataColumn = new ColumnDescriptor("UseBranchData");
		public static readonly ColumnDescriptor ActualOrganizationNameColumn = new ColumnDescriptor("ActualOrganizationName");
		/// <summary>
		/// Actor3 and Actor2 both use this Actor key, one to read and one to write.
		/// </summary>
		public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
		public static readonly ColumnDescriptor DivisionColumn = new ColumnDescriptor("Division");
		public static readonly ColumnDescriptor OrganizationNamesColumn = new ColumnDescriptor("OrganizationNames");
		#endregion
		
        #region Attributes
		
		public    FlagValue IsLegalEntity
		{
			get
			{
				return (FlagValue) this.Fields["IsLegalEntity"];
			}
		}
		
		public    FlagValue UseBranchData
		{
			get
			{
				return (FlagValue) this.Fields["UseBranchData"];
			}
		}
		
		/// <summary>
		/// Unlike the flags, this goes through Value and has a setter, so it holds an
		/// OrganizationName entity rather than a field object.
		/// </summary>
		public    global::OrganizationNames.OrganizationName ActualOrganizationName
		{
			get
			{
				return (global::OrganizationNames.OrganizationName) this.Fields["ActualOrganizationName"].Value;
			}
			set
			{
				this.Fields["ActualOrganizationName"].Value = value;
			}
		}
		
        #endregion
        
        #region Roles
        
		/// <summary>
		/// Read side of the Actor field; writes go through Actor2, which has no getter.
		/// </summary>
		public    Actors.Actor Actor3
		{
			get
			{
				return (Actors.Actor) this.Fields["Actor"].Value;
			}
		}
		
		public    Actors.Actor Actor2
		{
			set
			{
				this.Fields["Actor"].Value = value;
			}
		}
		
		public    DivisionValue Division
		{
			get
			{
				return (DivisionValue) this.Fields["Division"].Value;
			}
			set
			{
				this.Fields["Division"].Value = value;
			}
		}
		
		/// <summary>
		/// Returns the field itself cast to EntityCollection, with no Value unwrapping.
		/// </summary>
		public    EntityCollection OrganizationNames
		{
			get
			{
				return (EntityCollection) this.Fields["OrganizationNames"];
			}
		}
		
        #endregion
        
        #region Events
           

		/// <summary>
		/// AfterLoadAttributes runs first, so if it throws, neither event flag is changed;
		/// otherwise AfterLoadAttributesEvent ends marked executed and BeforeLoadRolesEvent marked
		/// not executed.
		/// </summary>
		protected override void ConfigureMappings()
		{
			this.AfterLoadAttributes();
			this.AfterLoadAttributesEvent.Executed = true;
			this.BeforeLoadRolesEvent.Executed = false;
		}
        #endregion
    }
}
#pragma warning restore
