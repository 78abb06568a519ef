using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VCLib.Entities;
using VCLib.Server;

namespace VCLib.Common
{
    /// <summary>
    /// The records linking to the record through <see cref="Parent"/> (stored, or new in its collections) that meet the
    /// condition, in the order of <see cref="Sort"/>; sorted by a <see cref="CompositeNode"/>, each gives its row of values.
    /// </summary>
    public class SortedQuery : QueryNode, IEvaluatedNode
    {
        public SortedQuery(QueryNode parent, SortNode sort, QueryNode condition)
        {
            Parent = (PropertyName)parent;
            Sort = sort;
            Condition = condition;
        }

        public PropertyName Parent { get; }
        public SortNode Sort { get; }
        public QueryNode Condition { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record)
        {
            List<DataRecord> removed = record.Fields.OfType<AttachmentCollection>().SelectMany(c => c.Removed).ToList();
            Dictionary<object, DataRecord> children = new Dictionary<object, DataRecord>();
            foreach (ObjectDefinition d in ObjectDefinition.Registered.Where(d => d.KeyField != null && d.Fields.Any(f => f.IsLink && f.Name == Parent.Name && f.TargetType.IsInstanceOfType(record))))
                foreach (DataRecord r in EntityStore.Query(d, new Dictionary<string, object> { [Parent.Name] = record.Key }, null, 0))
                    children[r.Key] = r;
            List<DataRecord> collected = record.Fields.OfType<AttachmentCollection>().SelectMany(c => c)
                .Where(c => c.Fields.Contains(Parent.Name) && Equals((c.Fields[Parent.Name].Value as DataRecord)?.Key, record.Key)).ToList();
            foreach (DataRecord r in children.Values.Where(c => !collected.Any(x => Equals(x.Key, c.Key))).ToList())
                Collect(record, r);
            foreach (DataRecord r in collected)
                children[r.Key] = r;
            IEnumerable<DataRecord> found = children.Values.Where(c => !removed.Any(x => Equals(x.Key, c.Key)) && (Condition == null || executor.IsTrue(Condition, c)));
            SortOrder order = Sort as SortOrder;
            if (order != null)
            {
                Func<DataRecord, object> key = c => Plain(executor.Values(c, order.Node is CompositeNode n ? n.Nodes[0] : order.Node).FirstOrDefault());
                found = order.Direction < 0 ? found.OrderByDescending(key, Comparer<object>.Default) : found.OrderBy(key, Comparer<object>.Default);
            }
            return order?.Node is CompositeNode composite
                ? found.Select(c => (object)composite.Nodes.Select(n => executor.Values(c, n).FirstOrDefault()).ToArray()).ToList()
                : found.Cast<object>().ToList();
        }

        private static object Plain(object v) => v is DataRecord r ? r.Key : v;

        /// <summary>A stored child read here joins the record's collection of its kind (linked back through Parent), as it stands stored.</summary>
        private void Collect(DataRecord record, DataRecord child)
        {
            foreach (AttachmentCollection c in record.Fields.OfType<AttachmentCollection>())
            {
                FieldDefinition back;
                ObjectDefinition d = ObjectDefinition.ChildTable(record.Definition, c.Name, out back);
                if (d == null || back.Name != Parent.Name || !d.Type.IsInstanceOfType(child) || c.Removed.Any(x => Equals(x.Key, child.Key)))
                    continue;
                bool changed = c.IsChanged;
                child.Fields[Parent.Name].Value = record;
                child.Fields[Parent.Name].AcceptChanges();
                c.Add(child);
                if (!changed)
                    c.ResetChanges();
                return;
            }
        }
    }

    /// <summary>An order of records.</summary>
    public abstract class SortNode : QueryNode
    {
    }

    /// <summary>Records ordered by a node's value: direction 1 ascending, -1 descending.</summary>
    public class SortOrder : SortNode
    {
        public SortOrder(QueryNode node, int direction)
        {
            Node = node;
            Direction = direction;
        }

        public QueryNode Node { get; }
        public int Direction { get; }
    }

    /// <summary>Several nodes taken together (a row of their values).</summary>
    public class CompositeNode : QueryNode, IEvaluatedNode
    {
        public CompositeNode(QueryNode[] nodes)
        {
            Nodes = nodes.ToList();
        }

        public List<QueryNode> Nodes { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) => new object[] { Nodes.Select(n => executor.Values(record, n).FirstOrDefault()).ToArray() };
    }

    /// <summary>The node's value as text, in the format given (none: its plain text).</summary>
    public class FormatNode : QueryNode, IEvaluatedNode
    {
        public FormatNode(QueryNode node, string format, IFormatProvider provider)
        {
            Node = node;
            Format = format;
            Provider = provider ?? CultureInfo.InvariantCulture;
        }

        public QueryNode Node { get; }
        public string Format { get; }
        public IFormatProvider Provider { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) =>
            executor.Values(record, Node).Select(v => (object)(Format == null ? Convert.ToString(v is DataRecord r ? r.DisplayValue : v, Provider) : string.Format(Provider, "{0:" + Format + "}", v))).ToList();
    }

    /// <summary>An operation on its operands' values: "+" joins them as text.</summary>
    public class PathExpression : QueryNode, IEvaluatedNode
    {
        public string Operator { get; set; }
        public List<QueryNode> Operands { get; } = new List<QueryNode>();

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) =>
            new object[] { string.Concat(Operands.Select(n => Convert.ToString(executor.Values(record, n).FirstOrDefault(), CultureInfo.InvariantCulture))) };
    }

    /// <summary>A named parameter of an expression ("@name"): it stands for the node it is resolved to.</summary>
    public class ParameterReference : QueryNode, IEvaluatedNode
    {
        public ParameterReference(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public QueryNode Resolved { get; set; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) => Resolved == null ? new object[] { null } : executor.Values(record, Resolved);
    }

    /// <summary>A value kept wrapped (the value of an evaluation that is not the value itself).</summary>
    public class WrappedValue
    {
        public WrappedValue(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    /// <summary>The definitions by name: the fields read with the records of an entity (all of them).</summary>
    public class DefinitionRegistry
    {
        public static DefinitionRegistry Current { get; } = new DefinitionRegistry();

        /// <summary>The definition of the name: all the fields of the entity of that DataName; null for another name.</summary>
        public ProcessInfo Resolve(string name) => ObjectDefinition.Get(name ?? "") != null ? new ProcessInfo(PropertyName.All) : null;
    }

    /// <summary>
    /// The settings' expressions: "path.to.field", "'text'", a number, true/false, "@parameter"; "=" and "&lt;&gt;" compare
    /// two, " and " joins conditions. Empty text: no expression.
    /// </summary>
    public static class ExpressionParser
    {
        public static QueryNode Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            string[] all = text.Split(new[] { " and " }, StringSplitOptions.None);
            if (all.Length > 1)
            {
                QueryCondition c = new QueryCondition();
                foreach (string part in all)
                    c.Add(Parse(part));
                return c;
            }
            int ne = text.IndexOf("<>", StringComparison.Ordinal), eq = text.IndexOf('=');
            if (ne >= 0)
                return new ConstantNode(Operand(text.Substring(0, ne)), Operand(text.Substring(ne + 2)), true);
            return eq >= 0 ? new ConstantNode(Operand(text.Substring(0, eq)), Operand(text.Substring(eq + 1))) : Operand(text);
        }

        private static QueryNode Operand(string text)
        {
            text = text.Trim();
            if (text.StartsWith("'") && text.EndsWith("'") && text.Length > 1)
                return new BooleanConstant(text.Substring(1, text.Length - 2));
            if (text.StartsWith("@"))
                return new ParameterReference(text.Substring(1));
            if (text == "true" || text == "false")
                return new BooleanConstant(text == "true");
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number))
                return new BooleanConstant(number);
            return text.Length == 0 ? new ParameterSet() : ParameterSet.Parse(text);
        }

        /// <summary>Resolves the parameters of the expression to the nodes given for their names.</summary>
        public static void ResolveReferences(QueryNode node, IDictionary<string, QueryNode> parameters)
        {
            switch (node)
            {
                case ParameterReference p when parameters.TryGetValue(p.Name, out QueryNode value):
                    p.Resolved = value;
                    break;
                case ConstantNode c:
                    ResolveReferences(c.Left, parameters);
                    ResolveReferences(c.Right, parameters);
                    break;
                case QueryCondition c:
                    c.Nodes.ForEach(n => ResolveReferences(n, parameters));
                    break;
            }
        }
    }
}
