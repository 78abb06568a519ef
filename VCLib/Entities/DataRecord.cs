using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace VCLib.Entities
{
    /// <summary>A record of an entity: its fields by name, and the slots its class fills (factory, copy, defaults, visit, check).</summary>
    [Serializable]
    [JsonConverter(typeof(EntityJsonConverter))]
    public abstract partial class DataRecord : ISerializable, INotifyPropertyChanged
    {
        private FieldCollection fields;

        /// <summary>Raised when a field's value is set or a child collection changes; the name is the field key.</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        internal void OnFieldChanged(FieldValue field) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(field.Name));

        /// <summary>A new record (defaults set, a new key).</summary>
        protected DataRecord(string DataName)
        {
            Setup(DataName, null);
            IsNew = true;
            if (KeyField != null)
                KeyField.Value = Guid.NewGuid();
            InitializeDefaults();
            // the defaults are no change; the child rows they add stay new
            foreach (FieldValue f in fields)
                if (f is AttachmentCollection c) c.ResetChanges(); else f.AcceptChanges();
        }

        /// <summary>A stored record of the given key.</summary>
        protected DataRecord(ObjectDefinition od, SessionContext apartment, object pkValue)
        {
            Setup(od?.DataName, apartment);
            if (KeyField != null)
                KeyField.Value = pkValue;
            AcceptChanges();
            ConfigureMappings();
        }

        protected DataRecord(SerializationInfo info, StreamingContext context)
        {
            Setup(info.GetString("DataName"), null);
            IsNew = info.GetBoolean("IsNew");
            foreach (SerializationEntry e in info)
                if (e.Name.StartsWith("f:"))
                    fields[e.Name.Substring(2)].Value = e.Value;
        }

        private void Setup(string dataName, SessionContext session)
        {
            Definition = ObjectDefinition.Get(GetType());
            DataName = dataName ?? Definition.DataName;
            if (Definition.RawName == null)
                Definition.DataName = DataName;
            Session = session ?? SessionContext.Current;
            fields = new FieldCollection(this);
            foreach (FieldDefinition d in Definition.Fields)
                fields.Add(d.CreateField());
        }

        internal FieldCollection StartProbe() => fields = new FieldCollection(this);

        public string DataName { get; private set; }
        public ObjectDefinition Definition { get; private set; }
        public SessionContext Session { get; set; }
        public bool IsNew { get; set; }
        /// <summary>The record whose child collection holds this one.</summary>
        public DataRecord Parent { get; internal set; }
        public FieldCollection Fields => fields;
        public FieldValue this[string name] => fields[name];
        public FieldValue KeyField => fields.OfType<IdField>().FirstOrDefault();
        public object Key => KeyField?.Value;
        public bool IsChanged => IsNew || fields.Any(f => f.IsChanged);
        public bool HasErrors => fields.Any(f => f.Error != null);

        /// <summary>The record's Name, else its first text field with a value (a code's Code, a name's NameFull), else its key.</summary>
        public string DisplayValue
        {
            get
            {
                if (fields.Contains("Name"))
                    return Convert.ToString(fields["Name"].Value);
                foreach (FieldValue f in fields)
                    if (f.ValueType == typeof(string) && f.Value != null)
                        return Convert.ToString(f.Value);
                return Convert.ToString(Key);
            }
        }

        /// <summary>A link (or untyped) field gives its value (the linked entity), any other field the field itself.</summary>
        public object GetProperty(FieldKey key)
        {
            FieldValue f = fields[key.Name];
            return f is LinkField || f.GetType() == typeof(FieldValue) ? f.Value : f;
        }

        public void SetProperty(FieldKey key, object value)
        {
            fields[key.Name].Value = value;
        }

        public static bool IsEmptyValue(object value)
        {
            return value == null || value is DBNull || value as string == "" || value is FieldValue f && f.IsEmpty;
        }

        /// <summary>Takes the record as stored: not new, no field changed.</summary>
        public void AcceptChanges()
        {
            IsNew = false;
            foreach (FieldValue f in fields)
                f.AcceptChanges();
        }

        /// <summary>Runs the checks of the record for the setting; errors go to the fields they name.</summary>
        public LinkResult Check(SettingEntity setting)
        {
            foreach (FieldValue f in fields)
                f.Error = null;
            return ValidateForEdit(setting);
        }

        /// <summary>Checks each record of a child collection and adds their errors to the result.</summary>
        public void ProcessInstanceTablesForLexemList(SettingEntity setting, FieldKey collection, LinkResult result)
        {
            foreach (DataRecord child in (AttachmentCollection)fields[collection.Name])
                result.Errors.AddRange(child.Check(setting).Errors);
        }

        protected internal virtual DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
        {
            return (DataRecord)Activator.CreateInstance(GetType(), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new[] { od, apartment, pkValue }, null);
        }

        protected internal virtual DataRecord CreateCopy()
        {
            return Definition.CreateNew();
        }

        protected internal virtual void InitializeDefaults()
        {
        }

        /// <summary>Tells the visitor what the record needs (for a <see cref="SettingEntity"/>: the fields and paths to load).</summary>
        public virtual VisitResult ValidateForSave(Visitor visitor)
        {
            return new VisitResult(this);
        }

        /// <summary>The checks of the record (on save).</summary>
        protected internal virtual LinkResult ValidateForEdit(SettingEntity setting)
        {
            return new LinkResult();
        }

        /// <summary>Adds the commands of the record's context menu (for the target record, this one when null).</summary>
        public virtual void AddContextActions(ContextActionList actions, DataRecord target, string category, ContextParameters parameters)
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DataName", DataName);
            info.AddValue("IsNew", IsNew);
            foreach (FieldValue f in fields)
                info.AddValue("f:" + f.Name, f is AttachmentCollection c ? c.ToArray() : f.Value);
        }

        public override string ToString() => DisplayValue;
    }

    /// <summary>The base of the entity classes.</summary>
    [Serializable]
    public class BusinessObjectBase : DataRecord
    {
        protected BusinessObjectBase(string DataName) : base(DataName) { }
        protected BusinessObjectBase(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected BusinessObjectBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class FieldCollection : IEnumerable<FieldValue>
    {
        [ThreadStatic] internal static Type ProbeType;
        private readonly DataRecord owner;
        private readonly List<FieldValue> list = new List<FieldValue>();
        private readonly Dictionary<string, FieldValue> byName = new Dictionary<string, FieldValue>(StringComparer.OrdinalIgnoreCase);

        internal FieldCollection(DataRecord owner)
        {
            this.owner = owner;
        }

        /// <summary>The field of that name; a name the class does not declare gets an untyped field.</summary>
        public FieldValue this[string name]
        {
            get
            {
                FieldValue f;
                if (!byName.TryGetValue(name, out f))
                    Add(f = FieldDefinition.NewField(name, ProbeType));
                return f;
            }
        }

        public FieldValue this[FieldKey key] => this[key.Name];
        public int Count => list.Count;
        public bool Contains(string name) => byName.ContainsKey(name);

        internal void Add(FieldValue f)
        {
            f.Owner = owner;
            list.Add(f);
            byName[f.Name] = f;
        }

        public IEnumerator<FieldValue> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
