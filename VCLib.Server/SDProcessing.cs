using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace VCLib.SDProcessing
{
    /// <summary>New records of an entity by its DataName.</summary>
    public static class Create
    {
        public static T New<T>(string dataName, bool isNew) where T : DataRecord => (T)EntityFactory.CreateEntity(dataName, isNew);
    }

    /// <summary>Sets the value of a record's field.</summary>
    public static class Set
    {
        public static void Attr(FieldValue field, object value) => field.Value = value;
    }

    /// <summary>The value of a record's field as text.</summary>
    public static class Get
    {
        public static string Attr(FieldValue field) => Convert.ToString(field.Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>The stored records a query finds.</summary>
    public static class SelectProcessor
    {
        public static IEnumerable<DataRecord> Select(CodeTypeId query) => QueryExecutor.Find(query);
    }

    /// <summary>Rows of the reference dictionaries.</summary>
    public static class DictionaryRowsProcessor
    {
        /// <summary>Stores a new row of a dictionary (at once, in a transaction of its own unless a process runs).</summary>
        public static void AddCachedRow(DataRecord row)
        {
            using (DbSession session = DbSession.Open())
            {
                EntityStore.Save(row);
                session.Commit();
            }
        }
    }

    public static class EntityCloning
    {
        /// <summary>Another instance of the stored record: same key, same field values (links shared).</summary>
        public static T CloneEntity<T>(this DataRecord record) where T : DataRecord
        {
            DataRecord copy = record.Definition.CreateRecord(record.Session, record.Key);
            foreach (FieldDefinition f in EntityStore.Columns(record.Definition))
                copy.Fields[f.Name].Value = record.Fields[f.Name].Value;
            copy.AcceptChanges();
            return (T)copy;
        }
    }
}

namespace VCLib.Common
{
    /// <summary>Fields records of many entities have.</summary>
    public static class CommonFields
    {
        /// <summary>The record is marked deleted.</summary>
        public static readonly FieldKey IsDeleted = new FieldKey("IsDeleted");
    }
}
