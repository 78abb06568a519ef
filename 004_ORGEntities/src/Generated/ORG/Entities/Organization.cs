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

        protected override EntityBase CreateInstance(Database objectDefinition, Partition apartment, object pkValue)
		{
			return  new Organization(objectDefinition, apartment, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return  new Organization( InstanceHolderThree.GetDataName(this));
		}


        #region Ids
        
		public static readonly ColumnDescriptor IsLegalEntityColumn = new ColumnDescriptor("IsLegalEntity");
		public static readonly ColumnDescriptor UseBranchDataColumn = new ColumnDescriptor("UseBranchData");
		public static readonly ColumnDescriptor ActualOrganizationNameColumn = new ColumnDescriptor("ActualOrganizationName");
		public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
		public static readonly ColumnDescriptor DivisionColumn = new ColumnDescriptor("Division");
		public static readonly ColumnDescriptor OrganizationNamesColumn = new ColumnDescriptor("OrganizationNames");
		#endregion
		
        #region Attributes
		
		public    FlagValue IsLegalEntity
		{
			get
			{
				return (FlagValue) SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "IsLegalEntity");
			}
		}
		
		public    FlagValue UseBranchData
		{
			get
			{
				return (FlagValue) SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "UseBranchData");
			}
		}
		
		public    global::OrganizationNames.OrganizationName ActualOrganizationName
		{
			get
			{
				return (global::OrganizationNames.OrganizationName) InstanceHolderSix.GetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "ActualOrganizationName"));
			}
			set
			{
				InstanceHolderTwo.SetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "ActualOrganizationName"), value);
			}
		}
		
        #endregion
        
        #region Roles
        
		public    Actors.Actor Actor3
		{
			get
			{
				return (Actors.Actor) InstanceHolderSix.GetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "Actor"));
			}
		}
		
		public    Actors.Actor Actor2
		{
			set
			{
				InstanceHolderTwo.SetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "Actor"), value);
			}
		}
		
		public    DivisionValue Division
		{
			get
			{
				return (DivisionValue) InstanceHolderSix.GetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "Division"));
			}
			set
			{
				InstanceHolderTwo.SetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "Division"), value);
			}
		}
		
		public    EntityCollection OrganizationNames
		{
			get
			{
				return (EntityCollection) SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "OrganizationNames");
			}
		}
		
        #endregion
        
        #region Events
           

		protected override void ConfigureMappings()
		{
			InstanceHolderFour.AfterLoadAttributes(this);
			FieldHolder.SetExecuted(CacheHolder.GetAfterLoadAttributesEvent(this), true);
			FieldHolder.SetExecuted(CacheHolder.GetBeforeLoadRolesEvent(this), false);
		}
        #endregion
    }
}
#pragma warning restore
