using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>
    /// A query of columns (<see cref="TableCondition.Field"/>: a node or a <see cref="NodeList"/>) of an entity's records:
    /// grouped (a <see cref="MaxNode"/> takes the group's greatest value), ordered, paged. In a column list, a sub-query: the
    /// first column of its first row, per record of the outer query.
    /// </summary>
    public partial class TableCondition : QueryNode, IQueryRequest
    {
        public TableCondition() { }

        public List<QueryNode> GroupBy { get; } = new List<QueryNode>();
        public List<(QueryNode Field, bool Descending)> Orders { get; } = new List<(QueryNode, bool)>();
        public int Skip { get; set; }

        int IQueryRequest.Top
        {
            get => MaxRows;
            set => MaxRows = value;
        }

        public void AddOrder(QueryNode field, bool descending) => Orders.Add((field, descending));
    }

    public partial class CodeTypeId : IQueryRequest
    {
        /// <summary>The records before the page (in the query's order) left out.</summary>
        public int Skip { get; set; }

        int IQueryRequest.Top
        {
            get => MaxRows;
            set => MaxRows = value;
        }
    }

    /// <summary>Runs a table query and reads its rows (a null value reads as DBNull).</summary>
    public sealed class QueryCommand : IDisposable
    {
        private readonly TableCondition query;

        public QueryCommand(TableCondition query)
        {
            this.query = query;
        }

        public IDataReader ExecuteReader()
        {
            DataTable table = new DataTable();
            for (int i = 0, n = query.Field is NodeList l ? l.Nodes.Count : 1; i < n; i++)
                table.Columns.Add("C" + i, typeof(object));
            foreach (object[] row in Server.QueryExecutor.Rows(query))
                table.Rows.Add(row.Select(v => v ?? DBNull.Value).ToArray());
            return table.CreateDataReader();
        }

        public void Dispose() { }
    }
}

namespace VCLib.Server
{
    // Rows of table queries, sub-queries, paths (with "as entity X" steps, from the outer query's record) and derived entities.
    public partial class QueryExecutor
    {
        /// <summary>The records of the enclosing queries, the nearest first.</summary>
        private readonly List<DataRecord> outer = new List<DataRecord>();

        /// <summary>The rows of the query: its columns' values (a link gives its record's key).</summary>
        public static List<object[]> Rows(TableCondition query)
        {
            QueryExecutor x = new QueryExecutor();
            using (DbSession.Open())
                return x.RowsOf(query);
        }

        private List<object[]> RowsOf(TableCondition query)
        {
            List<DataRecord> found = Records(query.Entity, query.Condition, 0);
            foreach ((QueryNode field, bool descending) in Enumerable.Reverse(query.Orders))
                found = (descending ? found.OrderByDescending(r => Plain(Values(r, field).FirstOrDefault()), Comparer<object>.Create(Compare))
                    : found.OrderBy(r => Plain(Values(r, field).FirstOrDefault()), Comparer<object>.Create(Compare))).ToList();
            List<QueryNode> columns = query.Field is NodeList l ? l.Nodes : new List<QueryNode> { query.Field };
            IEnumerable<List<DataRecord>> groups = query.GroupBy.Count > 0
                ? found.GroupBy(r => string.Join("\n", query.GroupBy.Select(n => Convert.ToString(Plain(Values(r, n).FirstOrDefault()))))).Select(g => g.ToList())
                : columns.Any(c => c is MaxNode) ? new[] { found } : found.Select(r => new List<DataRecord> { r });
            IEnumerable<object[]> rows = groups.Where(g => g.Count > 0).Select(g => columns.Select(c => c is MaxNode m
                ? g.SelectMany(r => Values(r, m)).Select(Plain).Where(v => v != null).OrderBy(v => v, Comparer<object>.Create(Compare)).LastOrDefault()
                : Plain(Values(g[0], c).FirstOrDefault())).ToArray()).Skip(query.Skip);
            return (query.MaxRows > 0 ? rows.Take(query.MaxRows) : rows).ToList();
        }

        /// <summary>A sub-query in the record of its outer query: the first column of its first row.</summary>
        private IEnumerable<object> SubQuery(TableCondition query, DataRecord r)
        {
            outer.Insert(0, r);
            try
            {
                return new[] { RowsOf(query).FirstOrDefault()?[0] };
            }
            finally
            {
                outer.RemoveAt(0);
            }
        }

        /// <summary>The values at the end of a path, from the record or (Level n) the record of the n-th enclosing query.</summary>
        private IEnumerable<object> PathOf(DataRecord r, ParameterSet p)
        {
            List<object> current = new List<object> { p.Level > 0 ? outer[p.Level - 1] : r };
            foreach (QueryNode step in p.Steps)
                current = step is TypeNameNode t ? current.Where(x => ObjectDefinition.Get(t.TypeName).Type.IsInstanceOfType(x)).ToList()
                    : current.OfType<DataRecord>().SelectMany(x => Path(x, new[] { ((PropertyName)step).Name })).ToList();
            return current;
        }

        private static object Plain(object v) => v is DataRecord r ? r.Key : v;

        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            return IsNumber(a) && IsNumber(b) ? Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)) : Comparer<object>.Default.Compare(a, b);
        }
    }
}
