using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VCLib.Entities
{
    /// <summary>A field of a record: its key, its value, the value read last (to tell a change) and its error.</summary>
    [Serializable]
    public class FieldValue
    {
        private object value;
        private object original;

        public string Name { get; internal set; }
        public DataRecord Owner { get; internal set; }
        public virtual Type ValueType => typeof(object);
        public string Error { get; set; }
        /// <summary>Whether the field may stay empty.</summary>
        public bool AllowNull { get; set; } = true;

        public virtual object Value
        {
            get { return value; }
            // The value is converted before the owner is told. The owner is told on every set,
            // even of an equal value.
            set { this.value = ConvertValue(value); Owner?.OnFieldChanged(this); }
        }

        public object OriginalValue => original;
        /// <summary>
        /// Setting the original value back makes the field unchanged again.
        /// </summary>
        public virtual bool IsChanged => !Equals(value, original);
        /// <summary>
        /// An empty string counts as empty, as null does.
        /// </summary>
        public virtual bool IsEmpty => Value == null || Value as string == "";

        /// <summary>Takes the current value as the unchanged one (after a load, a save or the defaults of a new record).</summary>
        public virtual void AcceptChanges()
        {
            original = value;
        }

        protected virtual object ConvertValue(object v)
        {
            // A value already of the type is kept as it is. DBNull becomes null.
            if (v == null || v is DBNull || ValueType.IsInstanceOfType(v))
                return v is DBNull ? null : v;
            if (ValueType == typeof(Guid))
                return v is byte[] bytes ? new Guid(bytes) : Guid.Parse(v.ToString());
            // An empty string for a non-string field becomes null instead of failing the
            // conversion, so "" for an int gives null.
            if (v is string s && s.Length == 0 && ValueType != typeof(string))
                return null;
            // Invariant culture, so "1.5" gives 1.5 whatever the server's culture. Text that
            // cannot be converted throws.
            return Convert.ChangeType(v, ValueType, CultureInfo.InvariantCulture);
        }

        public override string ToString() => Convert.ToString(Value, CultureInfo.CurrentCulture);
    }

    /// <summary>The primary key of a record.</summary>
    [Serializable] public class IdField : FieldValue { public override Type ValueType => typeof(Guid); }
    [Serializable] public class PropertyValue : FieldValue { public override Type ValueType => typeof(string); }
    /// <summary>A code (an enumeration kept as an integer).</summary>
    [Serializable] public class CodeValue : FieldValue { public override Type ValueType => typeof(int); }
    /// <summary>A counter or an ordinal number.</summary>
    [Serializable] public class CountValue : FieldValue { public override Type ValueType => typeof(int); }
    [Serializable] public class IntegerValue : FieldValue { public override Type ValueType => typeof(long); }
    [Serializable] public class NumericValue : FieldValue { public override Type ValueType => typeof(decimal); }
    [Serializable] public class DecimalField : FieldValue { public override Type ValueType => typeof(decimal); }
    [Serializable] public class BooleanValue : FieldValue { public override Type ValueType => typeof(bool); }
    [Serializable] public class DateTimeValue : FieldValue { public override Type ValueType => typeof(DateTime); }

    /// <summary>A link to a record of <see cref="TargetType"/>; given a key, it holds a record carrying only that key.</summary>
    [Serializable]
    public class LinkField : FieldValue
    {
        public LinkField(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
        public override Type ValueType => TargetType;
        public object Key => (Value as DataRecord)?.Key;
        /// <summary>
        /// Keys are compared, so replacing the link with another instance of the same record is not
        /// a change.
        /// </summary>
        public override bool IsChanged => !Equals(Key, (OriginalValue as DataRecord)?.Key);

        protected override object ConvertValue(object v)
        {
            if (v == null || v is DBNull || v is DataRecord)
                return v is DBNull ? null : v;
            // A key gives a record of the target type, in the owner's session (no session when
            // there is no owner).
            return ObjectDefinition.Get(TargetType).CreateRecord(Owner?.Session, v);
        }
    }

    /// <summary>The child records of a record (rows of another table that link back to it).</summary>
    [Serializable]
    public class AttachmentCollection : FieldValue, IList, IEnumerable<DataRecord>
    {
        private readonly List<DataRecord> items = new List<DataRecord>();
        private int changes;

        /// <summary>Records taken out of the collection since the last <see cref="AcceptChanges"/>.</summary>
        public List<DataRecord> Removed { get; } = new List<DataRecord>();
        public override Type ValueType => typeof(List<DataRecord>);
        public int Count => items.Count;
        public override bool IsEmpty => items.Count == 0;
        /// <summary>
        /// Changed when the list itself changed since the last reset, or when any record in it
        /// changed.
        /// </summary>
        public override bool IsChanged => changes > 0 || items.Any(r => r.IsChanged);

        public override object Value
        {
            get { return items; }
            // Setting Value replaces the contents: the stored records go to Removed, and those
            // added back are taken out again by Adopt. Null gives an empty collection.
            set { Clear(); foreach (DataRecord r in (IEnumerable)value ?? new DataRecord[0]) Add(r); }
        }

        public DataRecord this[int index]
        {
            get { return items[index]; }
            set
            {
                DataRecord old = items[index];
                items[index] = value;
                // The old record counts as removed only if it was stored and no longer stands
                // anywhere else in the list.
                if (old != value && !old.IsNew && !items.Contains(old))
                    Removed.Add(old);
                Adopt(value);
            }
        }

        public int Add(DataRecord record)
        {
            items.Add(record);
            Adopt(record);
            return items.Count - 1;
        }

        /// <summary>The record now stands in the collection: its owner's child, not to be deleted.</summary>
        private void Adopt(DataRecord record)
        {
            record.Parent = Owner;
            // A record added back is no longer to be deleted.
            Removed.Remove(record);
            Changed();
        }

        /// <summary>A new record of the collection's child table, linked back to the owner, added to it (none when there is no child table).</summary>
        public DataRecord AddNew()
        {
            FieldDefinition back;
            ObjectDefinition child = ObjectDefinition.ChildTable(Owner.Definition, Name, out back);
            if (child == null)
                return null;
            DataRecord record = child.CreateNew();
            // The back link is set to the owner before the record joins the collection.
            record.Fields[back.Name].Value = Owner;
            Add(record);
            return record;
        }

        public void Remove(DataRecord record)
        {
            // A new record that is taken out is simply dropped, since it was never stored.
            if (items.Remove(record) && !record.IsNew)
                Removed.Add(record);
            Changed();
        }

        public void Clear()
        {
            // Iterates over a copy, because Remove changes the list.
            foreach (DataRecord r in items.ToArray())
                Remove(r);
        }

        private void Changed()
        {
            changes++;
            Owner?.OnFieldChanged(this);
        }

        /// <summary>Takes the collection as stored, without touching its records.</summary>
        public void ResetChanges()
        {
            // Only the collection's own state is reset. AcceptChanges also accepts its records.
            changes = 0;
            Removed.Clear();
        }

        public override void AcceptChanges()
        {
            ResetChanges();
            foreach (DataRecord r in items)
                r.AcceptChanges();
        }

        public IEnumerator<DataRecord> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
        object IList.this[int index] { get { return this[index]; } set { this[index] = (DataRecord)value; } }
        int IList.Add(object value) => Add((DataRecord)value);
        bool IList.Contains(object value) => items.Contains(value as DataRecord);
        int IList.IndexOf(object value) => items.IndexOf(value as DataRecord);
        /// <summary>
        /// Insert does not go through Add, but still adopts the record.
        /// </summary>
        void IList.Insert(int index, object value) { items.Insert(index, (DataRecord)value); Adopt((DataRecord)value); }
        void IList.Remove(object value) => Remove((DataRecord)value);
        /// <summary>
        /// Goes through Remove so the removal is tracked in Removed.
        /// </summary>
        void IList.RemoveAt(int index) => Remove(items[index]);
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => items;
        public override string ToString() => Count.ToString();
    }
}
