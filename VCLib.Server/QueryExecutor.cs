using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>
    /// Runs queries: the entity's stored records meeting the condition; links and child collections on a condition's or
    /// path's way are read as it reaches them.
    /// </summary>
    public partial class QueryExecutor
    {
        private readonly HashSet<object> loaded = new HashSet<object>(ReferenceEqualityComparer.Instance);

        /// <summary>The records of the query, with the field paths it asks for read.</summary>
        public static List<DataRecord> Find(CodeTypeId query)
        {
            QueryExecutor x = new QueryExecutor();
            using (DbSession.Open())
            {
                List<DataRecord> found = x.Records(query.Entity, query.Condition, query.MaxRows);
                foreach (DataRecord r in found)
                    foreach (QueryNode path in query.Fields)
                        x.Values(r, path).ToList();
                return found;
            }
        }

        /// <summary>The values of the query's field in the records that meet its condition.</summary>
        public static List<object> Select(TableCondition query)
        {
            QueryExecutor x = new QueryExecutor();
            using (DbSession.Open())
                return x.Records(query.Entity, query.Condition, query.MaxRows).SelectMany(r => x.Values(r, query.Field)).ToList();
        }

        private List<DataRecord> Records(string entity, QueryNode condition, int maxRows)
        {
            ObjectDefinition d = ObjectDefinition.Get(entity ?? "") ?? throw new ArgumentException("Неизвестная сущность: " + entity);
            IEnumerable<DataRecord> found = ObjectDefinition.Derived(d).SelectMany(x => EntityStore.Query(x, new Dictionary<string, object>(), null, 0)).Where(r => condition == null || IsTrue(condition, r));
            return (maxRows > 0 ? found.Take(maxRows) : found).ToList();
        }

        /// <summary>A record known by its key only: none of its stored fields has a value.</summary>
        private static bool KeyOnly(DataRecord r) => r.Fields.All(f => f == r.KeyField || f is AttachmentCollection || f.Value == null);

        /// <summary>Reads the field paths of a record (first its stored fields, when it is a stored record known by its key only).</summary>
        public static void Load(DataRecord r, IEnumerable<QueryNode> paths)
        {
            QueryExecutor x = new QueryExecutor();
            using (DbSession.Open())
            {
                if (!r.IsNew && KeyOnly(r) && EntityStore.Registered(r.GetType()) != null)
                    EntityStore.LoadFields(r);
                foreach (QueryNode path in paths)
                    x.Values(r, path).ToList();
            }
        }

        /// <summary>The values of a node in the record, read as far as needed.</summary>
        public static List<object> ValuesIn(DataRecord r, QueryNode node)
        {
            using (DbSession.Open())
                return new QueryExecutor().Values(r, node).ToList();
        }

        /// <summary>The (first) value of a node in the record, read as far as needed.</summary>
        public static object Value(DataRecord r, QueryNode node)
        {
            using (DbSession.Open())
                return new QueryExecutor().Values(r, node).FirstOrDefault();
        }

        /// <summary>Whether the record meets the condition.</summary>
        public bool IsTrue(QueryNode node, DataRecord r)
        {
            switch (node)
            {
                case QueryCondition c:
                    return c.Operation == FilterOperation.Or ? c.Nodes.Any(n => IsTrue(n, r)) : c.Nodes.All(n => IsTrue(n, r));
                case ConstantNode c:
                    List<object> right = OrNull(Values(r, c.Right));
                    return OrNull(Values(r, c.Left)).Any(a => right.Any(b => c.Operator == ConditionOperator.LessThan ? a != null && b != null && Compare(Plain(a), Plain(b)) < 0 : Same(a, b))) != c.Not;
                case SearchQuery s:
                    Type type = s.Entity == null ? typeof(DataRecord) : ObjectDefinition.Get(s.Entity).Type;
                    return Values(r, s.Field).OfType<DataRecord>().Any(t => type.IsInstanceOfType(t) && (s.Condition == null || IsTrue(s.Condition, t))) != s.Not;
                default:
                    return Values(r, node).Any(v => v is true);
            }
        }

        /// <summary>The values of a node in the record: a path gives the values at its end (several through a collection).</summary>
        public IEnumerable<object> Values(DataRecord r, QueryNode node)
        {
            switch (node)
            {
                case PropertyName p:
                    return Path(r, new[] { p.Name });
                case ParameterSet p:
                    return PathOf(r, p);
                case BooleanConstant c:
                    return new[] { c.Value };
                case TypeNameNode t:
                    return ObjectDefinition.Get(t.TypeName).Type.IsInstanceOfType(r) ? new[] { r.Key } : new object[0];
                case OperatorExpression o when o.Operator == "&":
                    List<object> right = Values(r, o.Right).Where(v => v != null).ToList();
                    return Values(r, o.Left).Where(v => v != null).SelectMany(a => right.Select(b => (object)(Convert.ToInt64(a) & Convert.ToInt64(b)))).ToList();
                case IEvaluatedNode e:
                    return e.Evaluate(this, r);
                case TableCondition t:
                    return SubQuery(t, r);
                case null:
                    return new object[0];
                default:
                    return new object[] { IsTrue(node, r) };
            }
        }

        private IEnumerable<object> Path(DataRecord r, IList<string> names)
        {
            List<object> current = new List<object> { r };
            foreach (string name in names.Where(n => n != PropertyName.All.Name))
                current = current.OfType<DataRecord>().SelectMany(x => Step(x, x.Fields[name])).ToList();
            return current;
        }

        private IEnumerable<object> Step(DataRecord owner, FieldValue f)
        {
            if (f is AttachmentCollection c)
            {
                if (c.Count == 0 && !owner.IsNew && loaded.Add(c))
                    LoadChildren(owner, c);
                return c;
            }
            if (f is LinkField && f.Value is DataRecord target)
            {
                if (!target.IsNew && KeyOnly(target) && target.Definition.KeyField != null && EntityStore.Registered(target.GetType()) != null && loaded.Add(target))
                    target = EntityStore.LoadLinked(f);
                return new[] { target };
            }
            return new[] { f.Value };
        }

        /// <summary>Fills a child collection from its child table, else from every entity linking to the record's class.</summary>
        private static void LoadChildren(DataRecord owner, AttachmentCollection c)
        {
            FieldDefinition back;
            List<DataRecord> rows = EntityStore.ChildRows(owner, c.Name, out back);
            if (back == null)
                foreach (var l in ObjectDefinition.Registered.Where(d => d.KeyField != null).SelectMany(d => d.Fields.Where(f => f.IsLink && f.TargetType.IsInstanceOfType(owner)).Select(f => new { d, f })))
                    rows.AddRange(EntityStore.Query(l.d, new Dictionary<string, object> { [l.f.Name] = owner.Key }, null, 0));
            foreach (DataRecord x in rows)
                c.Add(x);
            c.ResetChanges();
        }

        private static List<object> OrNull(IEnumerable<object> values)
        {
            List<object> list = values.ToList();
            return list.Count == 0 ? new List<object> { null } : list;
        }

        private static bool Same(object a, object b)
        {
            a = a is DataRecord x ? x.Key : a;
            b = b is DataRecord y ? y.Key : b;
            if (a == null || b == null)
                return a == null && b == null;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        private static bool IsNumber(object v) => v is int || v is long || v is short || v is decimal || v is double || v is byte;
    }
}
