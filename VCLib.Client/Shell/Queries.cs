using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Client
{
    /// <summary>A condition on records.</summary>
    public interface IExpression
    {
        bool IsTrue(DataRecord record);
    }

    /// <summary>A request of records that a condition filters.</summary>
    public interface IFilteredEntity
    {
        IExpression Condition { get; set; }
    }

    /// <summary>Equalities of fields and values, all true ("Field = 'value' and Other = 'value'").</summary>
    public class ConditionExpression : IExpression
    {
        public Dictionary<string, string> Equalities { get; } = new Dictionary<string, string>();

        public bool IsTrue(DataRecord record) => Equalities.All(e => Convert.ToString(Value(record, e.Key)) == e.Value);

        /// <summary>Gives the fields of the record the values of the equalities (a record created under the condition).</summary>
        public void Apply(DataRecord record)
        {
            foreach (KeyValuePair<string, string> e in Equalities)
                record[e.Key].Value = e.Value;
        }

        private static object Value(DataRecord record, string name)
        {
            object v = record[name].Value;
            return v is DataRecord link ? link.Key : v;
        }
    }

    /// <summary>Reads the text of a condition; an empty text is no condition.</summary>
    public static class ExpressionParser
    {
        private static readonly Regex equality = new Regex(@"^\s*(\w+)\s*=\s*'([^']*)'\s*$");

        public static object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            ConditionExpression condition = new ConditionExpression();
            foreach (string part in Regex.Split(text, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                Match m = equality.Match(part);
                if (!m.Success)
                    throw new FormatException("Неверное условие: " + text);
                condition.Equalities[m.Groups[1].Value] = m.Groups[2].Value;
            }
            return condition;
        }
    }

    /// <summary>Records of an entity (the DataName; with a key, that one record).</summary>
    public class EntityExpression
    {
        public EntityExpression(string entityName, object key, string filter)
        {
            EntityName = entityName;
            Key = key;
            Filter = filter;
        }

        public string EntityName { get; }
        public object Key { get; }
        public string Filter { get; }

        public bool Contains(DataRecord record) => record != null && string.Equals(record.DataName, EntityName, StringComparison.OrdinalIgnoreCase)
            && (Key == null || Equals(record.Key, Key)) && (ExpressionParser.Parse(Filter) as IExpression)?.IsTrue(record) != false;
    }

    /// <summary>True when the record at the binding's path is (or, with include false, is not) one of the expression's records.</summary>
    public class CommonSelector : IExpression
    {
        public CommonSelector(CollectionBinding binding, EntityExpression records, bool include)
        {
            Binding = binding;
            Records = records;
            Include = include;
        }

        public CollectionBinding Binding { get; }
        public EntityExpression Records { get; }
        public bool Include { get; }

        public bool IsTrue(DataRecord record) => Records.Contains(Binding.GetValue(record) as DataRecord) == Include;
    }

    /// <summary>What a data request reads: the columns (paths of fields) and the order, and the entity it is for.</summary>
    public class FormSettingsData : List<CollectionBinding>
    {
        public FormSettingsData(FieldKey column)
        {
            if (column != null)
                Add(new CollectionBinding(column));
        }

        public string EntityName { get; set; }

        public void AddColumn(CollectionBinding column) => Add(column);
    }

    public enum QueryMode
    {
        Records,
        Keys
    }

    /// <summary>The rows of a query: per record, its key (Keys) or its field values (Records).</summary>
    public class QueryResult : List<object[]>
    {
    }

    /// <summary>A query of an entity's records on the server, filtered by the condition.</summary>
    public class EntityQuery : IFilteredEntity
    {
        public string EntityName { get; set; }
        public QueryMode Mode { get; set; }
        public IExpression Condition { get; set; }

        public QueryResult Execute()
        {
            QueryResult rows = new QueryResult();
            foreach (DataRecord r in new CommandEntity(EntityName) { Condition = Condition }.GetEntities())
                rows.Add(Mode == QueryMode.Keys ? new[] { r.Key } : r.Fields.Select(f => f.Value).ToArray());
            return rows;
        }
    }

    /// <summary>The records a command read.</summary>
    public class ClientEntityList : List<DataRecord>
    {
        public ClientEntityList(IEnumerable<DataRecord> records) : base(records) { }
    }

    /// <summary>
    /// An entity's records from the server (Query): those the condition selects, by the order's first column, at most
    /// <see cref="MaxRecords"/>; with <see cref="RealizeAllInterfaces"/> each is read whole (Load, with its children).
    /// </summary>
    public class CommandEntity : IFilteredEntity
    {
        private FormSettingsData order;

        public CommandEntity(string entityName)
        {
            EntityName = entityName;
        }

        public CommandEntity(string entityName, IExpression condition) : this(entityName)
        {
            Condition = condition;
        }

        public string EntityName { get; }
        public bool RealizeAllInterfaces { get; set; }
        /// <summary>The columns the records are read with.</summary>
        public FormSettingsData Fields { get; set; }
        public FormSettingsData ResultSettings { get => Fields; set => Fields = value; }
        public int MaxRecords { get; set; }
        public IExpression Condition { get; set; }

        public void SetOrder(FormSettingsData order) => this.order = order;

        public ClientEntityList GetEntities()
        {
            Process query = new Process("Query");
            query.AddParameter("DataName", EntityName);
            query.AddParameter("Condition", new Dictionary<string, object>());
            if (order != null && order.Count > 0)
                query.AddParameter("Order", order[0].Keys[0].Name);
            IEnumerable<DataRecord> records = ServerChannel.Current.Read(query);
            if (Condition != null)
                records = records.Where(Condition.IsTrue);
            if (MaxRecords > 0)
                records = records.Take(MaxRecords);
            return new ClientEntityList(RealizeAllInterfaces ? records.Select(r => Load(EntityName, r.Key)).ToList() : records);
        }

        public CommandResult Execute() => new CommandResult(GetEntities());

        /// <summary>The stored record of the entity with that key (process Load), or null.</summary>
        public static DataRecord Load(string entityName, object key)
        {
            Process load = new Process("Load");
            load.AddParameter("DataName", entityName);
            load.AddParameter("Key", key);
            return ServerChannel.Current.Read(load).FirstOrDefault();
        }
    }

    /// <summary>The records a command read, as the objects they stand for.</summary>
    public class CommandResult : List<DataRecord>
    {
        public CommandResult(IEnumerable<DataRecord> records) : base(records) { }
    }
}

namespace VCLib.Client
{
    public enum CompareOperator
    {
        Equal,
        /// <summary>The text matches the pattern ('%': any text, '_': any character).</summary>
        Like,
        /// <summary>The entity (a DataName) is of the class of the constant's entity or of a class derived from it.</summary>
        Inherits
    }

    public enum LogicalOperator
    {
        And,
        Or
    }

    public class ConstantValue
    {
        public ConstantValue(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    /// <summary>A condition on a field of the record: its value compared with a constant.</summary>
    public class Condition : IExpression
    {
        public Condition(FieldKey field, ConstantValue value, CompareOperator op = CompareOperator.Equal)
        {
            Field = field;
            Value = value;
            Operator = op;
        }

        public FieldKey Field { get; }
        public ConstantValue Value { get; }
        public CompareOperator Operator { get; }

        public bool IsTrue(DataRecord record)
        {
            object v = record[Field.Name].Value;
            string text = Convert.ToString(v is DataRecord link ? link.Key : v, System.Globalization.CultureInfo.InvariantCulture);
            string constant = Convert.ToString(Value.Value, System.Globalization.CultureInfo.InvariantCulture);
            switch (Operator)
            {
                case CompareOperator.Like:
                    return Regex.IsMatch(text, "^" + Regex.Escape(constant).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
                case CompareOperator.Inherits:
                    Type type = ObjectDefinition.Get(text)?.Type, root = ObjectDefinition.Get(constant)?.Type;
                    return type != null && root != null && root.IsAssignableFrom(type);
                default:
                    return string.Equals(text, constant, StringComparison.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>Conditions joined by And or Or.</summary>
    public class QueryParameter : List<IExpression>, IExpression
    {
        public QueryParameter(LogicalOperator op)
        {
            Operator = op;
        }

        public LogicalOperator Operator { get; }

        public bool IsTrue(DataRecord record) => Operator == LogicalOperator.And ? this.All(c => c.IsTrue(record)) : this.Any(c => c.IsTrue(record));
    }
}
