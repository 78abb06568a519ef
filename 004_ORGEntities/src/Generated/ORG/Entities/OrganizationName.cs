#pragma warning disable

using System;
using Shared;

namespace OrganizationNames
{
    [Serializable()]
    public  class OrganizationName : ActorName
    {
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

        protected override EntityBase CreateInstance(Database objectDefinition, Partition apartment, object pkValue)
		{
			return  new OrganizationName(objectDefinition, apartment, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return  new OrganizationName( InstanceHolderThree.GetDataName(this));
		}


        #region Ids
        
		public static readonly ColumnDescriptor NameFullColumn = new ColumnDescriptor("NameFull");
		public static readonly ColumnDescriptor NameShortColumn = new ColumnDescriptor("NameShort");
		public static readonly ColumnDescriptor OrganizationFormColumn = new ColumnDescriptor("OrganizationForm");
		#endregion
		
        #region Attributes
		
		public    NameValue NameFull
		{
			get
			{
				return (NameValue) SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "NameFull");
			}
		}
		
		public    NameValue NameShort
		{
			get
			{
				return (NameValue) SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "NameShort");
			}
		}
		
		public    OrganizationForms.OrganizationForm OrganizationForm
		{
			get
			{
				return (OrganizationForms.OrganizationForm) InstanceHolderSix.GetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "OrganizationForm"));
			}
			set
			{
				InstanceHolderTwo.SetEntity(SingletonHolder.GetItem(InstanceHolderOne.GetValues(this), "OrganizationForm"), value);
			}
		}
		
        #endregion
    }
}
#pragma warning restore
