using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>
    /// An entity's definition: DataName ("SCHEMA.TABLE"), class and fields, read from the class: each accessor (a property or
    /// parameterless method returning a field kind or an entity) is run once on a blank instance, each name it asks for
    /// taken with its type; static <see cref="FieldKey"/>s without an accessor give untyped fields.
    /// </summary>
    public partial class ObjectDefinition
    {
        private static readonly ConcurrentDictionary<Type, ObjectDefinition> byType = new ConcurrentDictionary<Type, ObjectDefinition>();
        private static readonly ConcurrentDictionary<string, ObjectDefinition> byName = new ConcurrentDictionary<string, ObjectDefinition>(StringComparer.OrdinalIgnoreCase);
        private string dataName;
        private DataRecord prototype;

        private ObjectDefinition(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
        public IReadOnlyList<FieldDefinition> Fields { get; private set; }
        public string Schema => DataName?.Substring(0, DataName.IndexOf('.'));
        public string Table => DataName?.Substring(DataName.IndexOf('.') + 1);
        public FieldDefinition KeyField => Fields.FirstOrDefault(f => f.FieldType == typeof(IdField));

        internal string RawName => dataName;

        public string DataName
        {
            get
            {
                if (dataName == null && Type.GetConstructor(Type.EmptyTypes) != null)
                    CreateNew();
                return dataName;
            }
            internal set { dataName = value; }
        }

        /// <summary>The definitions registered by DataName.</summary>
        public static IEnumerable<ObjectDefinition> Registered => byName.Values;

        /// <summary>The entity's definition and those of the registered entities derived from it: the records a link to it may hold.</summary>
        public static IEnumerable<ObjectDefinition> Derived(ObjectDefinition d)
        {
            return new[] { d }.Concat(Registered.Where(x => x != d && x.KeyField != null && d.Type.IsAssignableFrom(x.Type)));
        }

        public static void Register(string dataName, Type type)
        {
            ObjectDefinition d = Get(type);
            d.dataName = dataName;
            byName[dataName] = d;
        }

        /// <summary>The definition registered for the DataName, or null.</summary>
        public static ObjectDefinition Get(string dataName)
        {
            ObjectDefinition d;
            return byName.TryGetValue(dataName, out d) ? d : null;
        }

        public static ObjectDefinition Get(Type type)
        {
            ObjectDefinition d;
            if (byType.TryGetValue(type, out d))
                return d;
            d = new ObjectDefinition(type);
            d.prototype = (DataRecord)FormatterServices.GetUninitializedObject(type);
            d.Fields = ReadFields(d.prototype);
            return byType.GetOrAdd(type, d);
        }

        /// <summary>A new record (the class's own constructor: defaults, new key).</summary>
        public DataRecord CreateNew() => (DataRecord)Activator.CreateInstance(Type);

        /// <summary>A stored record of the key, made by the class's factory slot.</summary>
        public DataRecord CreateRecord(SessionContext session, object key) => prototype.CreateInstance(this, session, key);

        private static List<FieldDefinition> ReadFields(DataRecord probe)
        {
            FieldCollection fields = probe.StartProbe();
            try
            {
                foreach (MethodInfo m in probe.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (m.GetParameters().Length > 0 || m.DeclaringType == typeof(DataRecord) || m.DeclaringType == typeof(object) || !FieldDefinition.IsFieldType(m.ReturnType))
                        continue;
                    FieldCollection.ProbeType = m.ReturnType;
                    try { m.Invoke(probe, null); } catch (TargetInvocationException) { }
                }
                FieldCollection.ProbeType = null;
                foreach (FieldInfo f in probe.GetType().GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
                    if (f.FieldType == typeof(FieldKey) && f.GetValue(null) is FieldKey key)
                        fields[key.Name].GetType();
            }
            finally
            {
                FieldCollection.ProbeType = null;
            }
            return fields.Select(f => new FieldDefinition(f.Name, f.GetType(), (f as LinkField)?.TargetType, f.ValueType)).ToList();
        }

        public override string ToString() => DataName;
    }

    /// <summary>One field of an entity: key, kind (<see cref="FieldValue"/> class), value type, link target.</summary>
    public class FieldDefinition
    {
        public FieldDefinition(string name, Type fieldType, Type targetType, Type valueType)
        {
            Name = name;
            FieldType = fieldType;
            TargetType = targetType;
            ValueType = valueType;
        }

        public string Name { get; }
        public Type FieldType { get; }
        /// <summary>The entity class a link points to (null for other fields).</summary>
        public Type TargetType { get; }
        public Type ValueType { get; }
        public bool IsLink => TargetType != null;
        public bool IsCollection => FieldType == typeof(AttachmentCollection);

        public FieldValue CreateField() => NewField(Name, TargetType ?? FieldType);

        internal static bool IsFieldType(Type t)
        {
            return typeof(DataRecord).IsAssignableFrom(t) || typeof(FieldValue).IsAssignableFrom(t) && t != typeof(FieldValue) && t != typeof(LinkField) && !t.IsAbstract;
        }

        /// <summary>A field of the name for an accessor type: a field kind itself, or an entity class (a link).</summary>
        internal static FieldValue NewField(string name, Type type)
        {
            FieldValue f = type == null || !IsFieldType(type) ? new FieldValue()
                : typeof(DataRecord).IsAssignableFrom(type) ? new LinkField(type)
                : (FieldValue)Activator.CreateInstance(type);
            f.Name = name;
            return f;
        }
    }
}
