using System.Collections.Generic;
using System.Linq;
using VCLib.Server;

namespace VCLib.Common
{
    public partial class CodeTypeId
    {
        private readonly List<(QueryNode Field, bool Descending)> orders = new List<(QueryNode, bool)>();

        /// <summary>Orders the records by the field (then by the fields added after it).</summary>
        public void AddOrder(QueryNode field, bool descending) => orders.Add((field, descending));

        /// <summary>Reads the field (a path) with the records.</summary>
        public void AddLoad(QueryNode field) => Fields.Add(field);

        /// <summary>The records of the query, in its order, at most MaxRows of them after the first Skip.</summary>
        public ItemList Execute()
        {
            int top = MaxRows;
            MaxRows = orders.Count > 0 || Skip > 0 ? 0 : top;
            List<VCLib.Entities.DataRecord> found;
            try
            {
                found = QueryExecutor.Find(this);
            }
            finally
            {
                MaxRows = top;
            }
            IEnumerable<VCLib.Entities.DataRecord> sorted = found;
            if (orders.Count > 0)
            {
                IOrderedEnumerable<VCLib.Entities.DataRecord> o = null;
                foreach ((QueryNode field, bool descending) in orders)
                {
                    System.Func<VCLib.Entities.DataRecord, object> key = r => QueryExecutor.Value(r, field);
                    o = o == null ? (descending ? found.OrderByDescending(key) : found.OrderBy(key)) : (descending ? o.ThenByDescending(key) : o.ThenBy(key));
                }
                sorted = o;
            }
            return new ItemList(top > 0 ? sorted.Skip(Skip).Take(top) : sorted.Skip(Skip));
        }
    }

    public partial class ProcessInfo
    {
        public void AddField(QueryNode field) => Nodes.Add(field);
        public void AddPath(ParameterSet path) => Nodes.Add(path);
        public void AddRange(IEnumerable<ParameterSet> paths) => Nodes.AddRange(paths);

        /// <summary>The fields read with the records at the end of a path (the children's own paths start there).</summary>
        public List<(ParameterSet Path, ProcessInfo Info)> Children { get; } = new List<(ParameterSet, ProcessInfo)>();

        /// <summary>A child info: what is read with the records the path leads to.</summary>
        public ProcessInfo AddChild(ParameterSet path)
        {
            ProcessInfo child = new ProcessInfo();
            Children.Add((path, child));
            return child;
        }

        /// <summary>All the paths to read from the record, the children's under their paths.</summary>
        public IEnumerable<QueryNode> AllNodes() => Nodes.Concat(Children.SelectMany(c => c.Info.AllNodes().Where(n => n is PropertyName || n is ParameterSet).Select(n => (QueryNode)new ParameterSet(c.Path, n))));
    }

    public partial class TableCondition
    {
        /// <summary>The isolation the rows are read at (PostgreSQL reads committed rows at the least).</summary>
        public System.Data.IsolationLevel IsolationLevel { get; set; }
    }

    /// <summary>A field of the record named in an expression (or a setting).</summary>
    public class FieldReference : PropertyName
    {
        public FieldReference(string name) : base(name) { }
    }

    /// <summary>An attribute (a field) of the record by its name.</summary>
    public class AttributeRef : PropertyName
    {
        public AttributeRef(string name) : base(name) { }
    }

    /// <summary>A given record, as a constant of a condition.</summary>
    public class ItemReference : BooleanConstant
    {
        public ItemReference(object item, string name) : base(item) { }
    }
}
