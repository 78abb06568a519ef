using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace EntityDataExport
{
    // The entity metadata the export reads: the registered entity definitions, their fields, and the selected records.

    /// <summary>An entity (a registered definition): its number, name, key and fields (each with the entity that owns it).</summary>
    public sealed class EntityKey
    {
        private static readonly ConcurrentDictionary<ObjectDefinition, EntityKey> all = new ConcurrentDictionary<ObjectDefinition, EntityKey>();

        private EntityKey(ObjectDefinition definition)
        {
            Definition = definition;
        }

        public ObjectDefinition Definition { get; }
        public string Name => Definition.DataName;
        /// <summary>The entity's number: its place among the registered entities in DataName order.</summary>
        public int Id => Numbered().IndexOf(Definition);
        public EntityRecord KeyRecord => Record(Definition.KeyField);
        /// <summary>The fields, each owned by the most basic registered entity (this one or one it derives from) that has it.</summary>
        public IEnumerable<EntityRecord> Records => Definition.Fields.Select(Record);

        public static EntityKey Of(ObjectDefinition definition) => all.GetOrAdd(definition, d => new EntityKey(d));
        public static EntityKey FromName(string name) => Of(ObjectDefinition.Get(name));
        public static EntityKey FromId(int id) => Of(Numbered()[id]);
        /// <summary>The entity a VCLib.ENTITIES record (by its key) names.</summary>
        public static EntityKey FromId(object entitiesKey) => FromName((string)EntityStore.Load(ObjectDefinition.Get("VCLib.ENTITIES"), entitiesKey)["Name"].Value);

        /// <summary>Whether the entity is the other one or one it derives from (at any depth).</summary>
        public bool IsInHierarchy(EntityKey other, bool deep) => Definition.Type.IsAssignableFrom(other.Definition.Type);

        private EntityRecord Record(FieldDefinition field)
        {
            ObjectDefinition owner = ObjectDefinition.Registered.Where(d => d.Type.IsAssignableFrom(Definition.Type) && d.Fields.Any(f => f.Name == field.Name))
                .OrderBy(d => Depth(d.Type)).FirstOrDefault() ?? Definition;
            return EntityRecord.Create(Of(owner), field);
        }

        private static List<ObjectDefinition> Numbered() => ObjectDefinition.Registered.OrderBy(d => d.DataName, StringComparer.Ordinal).ToList();
        private static int Depth(Type t) => t == null ? 0 : 1 + Depth(t.BaseType);
    }

    /// <summary>A field of an entity as the export sees it: stored, of an exportable type.</summary>
    public class EntityRecord
    {
        protected EntityRecord(EntityKey entity, FieldDefinition definition)
        {
            Entity = entity;
            Definition = definition;
        }

        public EntityKey Entity { get; }
        public FieldDefinition Definition { get; }
        public string Name => Definition.Name;
        public Type Type => Definition.ValueType;

        public static EntityRecord Create(EntityKey entity, FieldDefinition definition) => definition.IsLink ? new EntityBase(entity, definition) : new EntityFieldInfo(entity, definition);

        /// <summary>The runtime has no computed fields.</summary>
        public bool IsExpression() => false;
        /// <summary>The field is a column of the entity's table (not a child collection).</summary>
        public bool IsDefault() => !Definition.IsCollection;
        /// <summary>A single value (not a list of records).</summary>
        public static bool IsExportableType(Type type) => type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type);

        /// <summary>The same field of the same owning entity, whichever entity's Records gave it.</summary>
        public override bool Equals(object obj) => obj is EntityRecord r && r.Entity == Entity && r.Name == Name;
        public override int GetHashCode() => Name.GetHashCode();
    }

    /// <summary>A link field: the entity it refers to.</summary>
    public class EntityBase : EntityRecord
    {
        internal EntityBase(EntityKey entity, FieldDefinition definition) : base(entity, definition) { }

        public EntityKey ReferencedEntity => EntityKey.Of(ObjectDefinition.Get(Definition.TargetType));
    }

    /// <summary>A value field: its data type.</summary>
    public class EntityFieldInfo : EntityRecord
    {
        internal EntityFieldInfo(EntityKey entity, FieldDefinition definition) : base(entity, definition) { }

        public GEst.Common.DataType DataType => Type == typeof(DateTime) ? GEst.Common.DataType.DateTime : GEst.Common.DataType.Text;
    }

    /// <summary>A selected record of the process's value: its entity and its key field.</summary>
    public class EntityItem
    {
        public EntityItem(DataRecord record)
        {
            Record = record;
        }

        public DataRecord Record { get; }
        public FieldValue Field => Record.KeyField;

        public string GetEntityName() => Record.DataName;

        public static object RetrieveFromProcess(Process process) => ((IEnumerable)process.Value).Cast<DataRecord>().Select(r => new EntityItem(r)).ToList();
    }

    /// <summary>The columns of an export besides the fields.</summary>
    public static class ExportFieldNames
    {
        /// <summary>The number of the entity of the row's record.</summary>
        public static readonly QueryNode EntityId = new EntityIdNode();

        private sealed class EntityIdNode : QueryNode, IEvaluatedNode
        {
            public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) => new object[] { EntityKey.Of(record.Definition).Id };
        }
    }
}

namespace GEst.Common
{
    public enum DataType { Text, Date, DateTime }
}
