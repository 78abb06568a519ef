using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common.Interface;
using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>The fields to read with a query's records (field paths).</summary>
    public partial class ProcessInfo
    {
        public ProcessInfo() { }

        public ProcessInfo(QueryNode node)
        {
            Nodes.Add(node);
        }

        public List<QueryNode> Nodes { get; } = new List<QueryNode>();
    }

    /// <summary>A query of the records of an entity: its condition, the fields to read with them, at most MaxRows (0: all).</summary>
    public partial class CodeTypeId : IQueryViewer
    {
        public CodeTypeId() { }

        public CodeTypeId(string parentType, QueryNode from = null)
        {
            Entity = parentType;
            Condition = from;
        }

        public string Entity { get; set; }
        public QueryNode Condition { get; set; }
        public List<QueryNode> Fields { get; } = new List<QueryNode>();
        public int MaxRows { get; set; }
        /// <summary>The access the query is made for (VCLib.WebApi's WebEntityAccessMode).</summary>
        public int AccessMode { get; set; }

        public void AttachProcess(ProcessInfo info) => Fields.AddRange(info.Nodes);
    }

    /// <summary>A query of one field (<see cref="Field"/>) of the records of an entity that meet the condition.</summary>
    public partial class TableCondition : IQueryViewer
    {
        public TableCondition(string entity, QueryNode condition)
        {
            Entity = entity;
            Condition = condition;
        }

        public string Entity { get; set; }
        public QueryNode Field { get; set; }
        public QueryNode Condition { get; set; }
        public int MaxRows { get; set; }
    }

    /// <summary>The records a query found.</summary>
    public class ItemList : IEnumerable<DataRecord>
    {
        private readonly List<DataRecord> items;

        public ItemList(IEnumerable<DataRecord> items)
        {
            this.items = items.ToList();
        }

        public DataRecord this[int index] => items[index];

        public int Count() => items.Count;

        public T GetAs<T>() where T : DataRecord => (T)items[0];

        public IEnumerator<DataRecord> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
