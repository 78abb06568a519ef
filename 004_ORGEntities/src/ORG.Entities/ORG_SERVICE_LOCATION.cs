/*
 * Defines an entity for the data name ORG.SERVICE_LOCATION built directly on EntityBase rather
 * than on a dictionary base. Two columns, ServiceLocationID and ServiceTerritory, are returned as
 * ActorRelationIdType field objects. Two references, Organization and ActorAddress, are read and
 * written through the Value of their fields. Each column has a static ColumnDescriptor whose name
 * must equal the key used in Fields.
 */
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
            return new ServiceLocation(this.DataName);
        }

        public ActorRelationIdType ServiceLocationID
        {
            get
            {
                // Both ID columns are returned as the field object and cast to
                // ActorRelationIdType, so they have no setter here.
                return (ActorRelationIdType) this.Fields["ServiceLocationID"];
            }
        }

        public static readonly ColumnDescriptor ServiceLocationIDProperty = new ColumnDescriptor("ServiceLocationID");

        public ActorRelationIdType ServiceTerritory
        {
            get
            {
                return (ActorRelationIdType) this.Fields["ServiceTerritory"];
            }
        }

        public static readonly ColumnDescriptor ServiceTerritoryProperty = new ColumnDescriptor("ServiceTerritory");

        public Organizations.Organization Organization
        {
            get
            {
                // Reads the referenced organization from the field's Value. The setter writes the
                // same slot, so the property and OrganizationProperty must keep the key
                // Organization.
                return (Organizations.Organization) this.Fields["Organization"].Value;
            }

            set
            {
                this.Fields["Organization"].Value = value;
            }

        }

        public static readonly ColumnDescriptor OrganizationProperty = new ColumnDescriptor("Organization");

        public ActorAddresses.ActorAddress ActorAddress
        {
            get
            {
                // Follows the same pattern as Organization: Value is cast to ActorAddress, which
                // throws InvalidCastException if the slot holds another entity type.
                return (ActorAddresses.ActorAddress) this.Fields["ActorAddress"].Value;
            }

            set
            {
                this.Fields["ActorAddress"].Value = value;
            }

        }

        public static readonly ColumnDescriptor ActorAddressProperty = new ColumnDescriptor("ActorAddress");
    }
}
