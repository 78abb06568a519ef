using System.Collections.Generic;
using System.Linq;
using VCLib.Entities;
using VCLib.Server;

namespace VCLib.Common
{
    /// <summary>A node that gives its own values in a record (<see cref="QueryExecutor.Values"/> asks it).</summary>
    public interface IEvaluatedNode
    {
        IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record);
    }

    /// <summary>A list of nodes: the columns of a query, the values of an IN, the arguments of a function; its values are theirs.</summary>
    public class NodeList : QueryNode, IEvaluatedNode
    {
        public NodeList() { }

        public NodeList(QueryNode[] nodes)
        {
            Nodes.AddRange(nodes);
        }

        public List<QueryNode> Nodes { get; } = new List<QueryNode>();

        public void Add(QueryNode node) => Nodes.Add(node);

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) => Nodes.SelectMany(n => executor.Values(record, n)).ToList();
    }

    /// <summary>The values of the first of its nodes (a list counts as its nodes) that has a value other than null.</summary>
    public class CoalesceNode : QueryNode, IEvaluatedNode
    {
        public CoalesceNode(params QueryNode[] nodes)
        {
            Nodes = nodes.SelectMany(n => n is NodeList l ? l.Nodes : new List<QueryNode> { n }).ToList();
        }

        public List<QueryNode> Nodes { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record)
        {
            return Nodes.Select(n => executor.Values(record, n).Where(v => v != null).ToList()).FirstOrDefault(v => v.Count > 0) ?? new List<object> { null };
        }
    }

    /// <summary>The greatest value of the node in the records of a group (in one record: its values).</summary>
    public class MaxNode : QueryNode, IEvaluatedNode
    {
        public MaxNode(QueryNode node)
        {
            Node = node;
        }

        public QueryNode Node { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record) => executor.Values(record, Node);
    }

    /// <summary>A value of the session of the process being run (<see cref="SessionContext.Current"/>): the property the node names.</summary>
    public class SessionNode : QueryNode, IEvaluatedNode
    {
        public SessionNode(QueryNode property)
        {
            Property = (PropertyName)property;
        }

        public PropertyName Property { get; }

        public IEnumerable<object> Evaluate(QueryExecutor executor, DataRecord record)
        {
            return new[] { typeof(SessionContext).GetProperty(Property.Name).GetValue(SessionContext.Current) };
        }
    }

    /// <summary>The properties of the session a query can name.</summary>
    public static class SessionFields
    {
        public static readonly PropertyName UserId = new PropertyName("UserId");
    }

    /// <summary>The nodes of a user (VCLib.BASE_USERS): its key, and the record that holds its name (the user's own).</summary>
    public static class UserNodes
    {
        public static readonly FieldKey Id = new FieldKey("UsersID");
        public static readonly ParameterSet Link = new ParameterSet();
    }

    /// <summary>The nodes of a user's name record.</summary>
    public static class UserNameNodes
    {
        public static readonly PropertyName FullName = new PropertyName("FullName");
    }
}
