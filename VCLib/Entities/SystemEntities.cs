using System;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>A record of the list of entities (VCLib.ENTITIES): one entity of the system, by its DataName.</summary>
    [Serializable]
    public class EntityCollection : BusinessObjectBase
    {
        public EntityCollection() : base("VCLib.ENTITIES") { }
        protected EntityCollection(string DataName) : base(DataName) { }
        protected EntityCollection(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new EntityCollection(od, apartment, pkValue);

        public IdField EntitiesId => (IdField)Fields["EntitiesID"];
        /// <summary>The DataName of the entity.</summary>
        public PropertyValue Name => (PropertyValue)Fields["Name"];

        public static readonly FieldKey NameField = new FieldKey("Name");
    }

    /// <summary>The base of records kept as stored objects of another record (files, attachments): a file's name and content.</summary>
    [Serializable]
    public class PersistentObject : BusinessObjectBase
    {
        protected PersistentObject(string DataName) : base(DataName) { }
        protected PersistentObject(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected PersistentObject(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IdField ObjectId => (IdField)Fields["ObjectID"];
        public PropertyValue FileName => (PropertyValue)Fields["FileName"];
        public BinaryValue Content => (BinaryValue)Fields["Content"];

        public static readonly FieldKey ContentField = new FieldKey("Content");
    }
}

namespace VCLib.Entities.SysEntityManager
{
    /// <summary>The registration of the entity classes: DataName -> class.</summary>
    public class ManagerEntity
    {
        public void Register(string dataName, Type type)
        {
            ObjectDefinition.Register(dataName, type);
        }
    }
}
