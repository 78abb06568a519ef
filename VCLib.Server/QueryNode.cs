using System.Collections.Generic;
using System.Linq;
using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>A node of a query: a field path, a constant, a comparison, a condition. A field key stands for its field.</summary>
    public abstract class QueryNode
    {
        public static implicit operator QueryNode(FieldKey key) => new PropertyName(key.Name);
    }

    /// <summary>A field of the record by its key; <see cref="All"/> stands for all its fields.</summary>
    public class PropertyName : QueryNode
    {
        public static readonly PropertyName All = new PropertyName("*");
        /// <summary>All the attributes (stored fields) of the record.</summary>
        public static readonly PropertyName AllAttrs = All;
        /// <summary>The order of the record among its kind (its "Order" field).</summary>
        public static readonly PropertyName Order = new PropertyName("Order");

        public PropertyName(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static implicit operator PropertyName(FieldKey key) => new PropertyName(key.Name);
    }

    /// <summary>A path of fields from the record through its links and collections.</summary>
    public class ParameterSet : QueryNode
    {
        public ParameterSet(params QueryNode[] nodes)
        {
            Steps = nodes.SelectMany(n => n is ParameterSet p ? p.Steps : new List<QueryNode> { n is TypeNameNode ? n : (PropertyName)n }).ToList();
        }

        /// <summary>The path written as field names with dots ("Activity.Name").</summary>
        public static ParameterSet Parse(string path) => new ParameterSet(path.Split('.').Select(n => (QueryNode)new PropertyName(n.Trim())).ToArray());

        /// <summary>The fields of the path, and its "the record as an object of that entity" steps (TypeNameNode).</summary>
        public List<QueryNode> Steps { get; }
        public List<string> Names => Steps.OfType<PropertyName>().Select(n => n.Name).ToList();
        /// <summary>n &gt; 0: the path starts at the record of the n-th enclosing query (a sub-query's reference to it).</summary>
        public int Level { get; set; }
    }

    /// <summary>The key of the record taken as an object of the entity of that DataName (its class or a base class of it).</summary>
    public class TypeNameNode : QueryNode
    {
        public TypeNameNode(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }
    }

    /// <summary>A constant value.</summary>
    public class BooleanConstant : QueryNode
    {
        public BooleanConstant(object value)
        {
            Value = value is BooleanConstant c ? c.Value : value;
        }

        public object Value { get; }
    }

    /// <summary>A value of a coded field of an entity (the code itself).</summary>
    public class AliasConstant : BooleanConstant
    {
        public AliasConstant(int value, string entity, string field) : base(value)
        {
            Entity = entity;
            Field = field;
        }

        public string Entity { get; }
        public string Field { get; }
    }

    /// <summary>The comparison of two nodes: equal, or not equal.</summary>
    public class ConstantNode : QueryNode
    {
        public ConstantNode(QueryNode left, QueryNode right, bool not = false)
        {
            Left = left;
            Right = right;
            Not = not;
        }

        /// <summary>A comparison by the operator (In: equal to one of the right node's values; LessThan).</summary>
        public ConstantNode(QueryNode left, QueryNode right, ConditionOperator op) : this(left, right)
        {
            Operator = op;
        }

        public ConditionOperator Operator { get; }

        public QueryNode Left { get; }
        public QueryNode Right { get; }
        public bool Not { get; }
    }

    /// <summary>A binary operation on two nodes ("&amp;": the bits of both).</summary>
    public class OperatorExpression : QueryNode
    {
        public string Operator { get; set; }
        public QueryNode Left { get; set; }
        public QueryNode Right { get; set; }
    }

    public enum FilterOperation { And, Or }

    /// <summary>Conditions joined by AND (or by OR).</summary>
    public class QueryCondition : QueryNode
    {
        public QueryCondition() : this(FilterOperation.And) { }

        public QueryCondition(FilterOperation operation)
        {
            Operation = operation;
        }

        public FilterOperation Operation { get; }
        public List<QueryNode> Nodes { get; } = new List<QueryNode>();

        public void Add(QueryNode node) => Nodes.Add(node);
    }

    /// <summary>There is a record (of the viewed entity) along the field path that meets the condition (or, with Not, there is none).</summary>
    public class SearchQuery : QueryNode, Interface.IQueryViewer
    {
        public SearchQuery() { }

        public SearchQuery(string entity, QueryNode field, QueryNode condition)
        {
            Entity = entity;
            Field = field;
            Condition = condition;
        }

        public QueryNode Field { get; set; }
        public QueryNode Condition { get; set; }
        public bool Not { get; set; }
        public string Entity { get; set; }
    }
}

namespace VCLib.Common.Interface
{
    /// <summary>A query over the records of one entity (its DataName).</summary>
    public interface IQueryViewer
    {
        string Entity { get; set; }
    }
}
