using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace Processing
{
    /// <summary>
    /// A holder of the stored records of <see cref="HolderEntityClassName"/> by key, read with its configuration (with the
    /// fields of <see cref="CreateProcessInfo"/>), each dated.
    /// </summary>
    public abstract class KeyedHolderBase<TKey, TItem> : ProcessHolderBase<TKey, TItem> where TItem : DataRecord
    {
        protected KeyedHolderBase()
        {
            innerHashtable = new ConcurrentDictionary<TKey, TItem>();
            CacheController = new CacheController(key => Put(Read(ObjectDefinition.Get(HolderEntityClassName).KeyField.CreateField(), key)));
        }

        /// <summary>The DataName of the records kept.</summary>
        public string HolderEntityClassName { get; set; }
        protected CacheController CacheController { get; }

        protected abstract TKey GetKey(TItem holderEntity);

        /// <summary>The fields and paths read with each record.</summary>
        protected virtual ProcessInfo CreateProcessInfo() => new ProcessInfo();

        protected override void LoadConfiguration()
        {
            base.LoadConfiguration();
            innerHashtable.Clear();
            CodeTypeId query = new CodeTypeId(HolderEntityClassName);
            query.AttachProcess(CreateProcessInfo());
            foreach (TItem item in QueryExecutor.Find(query).Cast<TItem>())
                CacheController.AddNewRecord(GetKey(item).ToString(), DateTime.UtcNow, () => Put(item));
        }

        protected void RemoveFromCache(TItem item) => innerHashtable.Remove(GetKey(item));

        /// <summary>Stores the changes made to the item.</summary>
        protected void ReleaseItem(TItem item)
        {
            using (DbSession session = DbSession.Open())
            {
                EntityStore.Save(item);
                session.Commit();
            }
        }

        private TItem Read(FieldValue key, string text)
        {
            key.Value = text;
            CodeTypeId query = new CodeTypeId(HolderEntityClassName, new ConstantNode(new PropertyName(key.Name), new BooleanConstant(key.Value)));
            query.AttachProcess(CreateProcessInfo());
            return QueryExecutor.Find(query).Cast<TItem>().SingleOrDefault();
        }

        private void Put(TItem item)
        {
            if (item != null)
                innerHashtable[GetKey(item)] = item;
        }
    }

    /// <summary>The records a holder keeps, by the text of their key, with the date each was put in.</summary>
    public class CacheController
    {
        private readonly ConcurrentDictionary<string, DateTime> dates = new ConcurrentDictionary<string, DateTime>();
        private readonly Action<string> read;

        public CacheController(Action<string> read)
        {
            this.read = read;
        }

        /// <summary>Puts the stored record of the key (read anew) in the holder, dated.</summary>
        public void AddNewRecord(string key, DateTime recordDate) => AddNewRecord(key, recordDate, () => read(key));

        internal void AddNewRecord(string key, DateTime recordDate, Action put)
        {
            dates[key] = recordDate;
            put();
        }

        /// <summary>When the record of the key was put in (UTC).</summary>
        public DateTime GetRecordDate(string key) => dates.TryGetValue(key, out DateTime d) ? d : DateTime.MinValue;
    }
}
