using System;

namespace ServiceLocations
{
    [Serializable]
    public class ServiceLocation : EntityBases.EntityBase
    {
        public ServiceLocation() : base("ORG.SERVICE_LOCATION")
        {
        }

        protected ServiceLocation(string DataName) : base(DataName)
        {
        }

        protected ServiceLocation(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected ServiceLocation(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new ServiceLocation(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new ServiceLocation(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelationIdType ServiceLocationID
        {
            get
            {
                return (ActorRelationIdType) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ServiceLocationID");
            }
        }

        public static readonly ColumnDescriptor ServiceLocationIDProperty = new ColumnDescriptor("ServiceLocationID");

        public ActorRelationIdType ServiceTerritory
        {
            get
            {
                return (ActorRelationIdType) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ServiceTerritory");
            }
        }

        public static readonly ColumnDescriptor ServiceTerritoryProperty = new ColumnDescriptor("ServiceTerritory");

        public Organizations.Organization Organization
        {
            get
            {
                return (Organizations.Organization) Shared.InstanceHolderSix.GetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Organization"));
            }

            set
            {
                Shared.InstanceHolderTwo.SetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Organization"), value);
            }

        }

        public static readonly ColumnDescriptor OrganizationProperty = new ColumnDescriptor("Organization");

        public ActorAddresses.ActorAddress ActorAddress
        {
            get
            {
                return (ActorAddresses.ActorAddress) Shared.InstanceHolderSix.GetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorAddress"));
            }

            set
            {
                Shared.InstanceHolderTwo.SetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorAddress"), value);
            }

        }

        public static readonly ColumnDescriptor ActorAddressProperty = new ColumnDescriptor("ActorAddress");
    }
}
