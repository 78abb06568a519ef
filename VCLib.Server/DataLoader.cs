using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>Reads a stored record anew, with the paths its <see cref="ProcessInfo"/> names (and children if <see cref="LoadRelated"/>).</summary>
    public static class DataLoader
    {
        private static readonly ConditionalWeakTable<DataRecord, ProcessInfo> infos = new ConditionalWeakTable<DataRecord, ProcessInfo>();
        private static readonly ConditionalWeakTable<DataRecord, object> related = new ConditionalWeakTable<DataRecord, object>();

        extension(DataRecord record)
        {
            /// <summary>The fields to read when the record is read anew.</summary>
            public ProcessInfo ProcessInfo
            {
                get => infos.TryGetValue(record, out ProcessInfo info) ? info : null;
                set => infos.AddOrUpdate(record, value);
            }

            /// <summary>Whether the record is read anew with its child collections.</summary>
            public bool LoadRelated
            {
                get => related.TryGetValue(record, out object v) && (bool)v;
                set => related.AddOrUpdate(record, value);
            }
        }

        public static T Load<T>(object item) where T : DataRecord
        {
            DataRecord r = (DataRecord)item;
            using (DbSession.Open())
            {
                DataRecord stored = r.LoadRelated ? EntityStore.Load(r.Definition, r.Key)
                    : EntityStore.Query(r.Definition, new Dictionary<string, object> { [r.Definition.KeyField.Name] = r.Key }, null, 0).SingleOrDefault();
                if (stored != null && r.ProcessInfo != null)
                    QueryExecutor.Load(stored, r.ProcessInfo.Nodes);
                return (T)stored;
            }
        }
    }

    /// <summary>The state of the records a process writes.</summary>
    public static class RowStates
    {
        /// <summary>A record marked changed is written with the process (in its transaction).</summary>
        public static void MarkChanged(DataRecord row, bool changed)
        {
            if (changed)
                using (DbSession.Open())
                    EntityStore.Save(row);
        }
    }
}
