/*
 * Holds a stored procedure's name and SQL text, read from and written to a "StoredProcedure"
 * element. Two procedures match only when both the name and the text are equal.
 */
using System;
using VCLib.Expressions;
using Metadata.Core;

namespace Metadata.Procedures
{
    public class StoredProcedureDefinition : SchemaObject
    {
        public string SqlText;

        public static StoredProcedureDefinition FromXml(System.Xml.XmlNode Node)
        {
            if (Node == null || !string.Equals(Node.Name, "StoredProcedure")) return null;
            // SqlText is taken from the first child node's inner text, not found by the "Text"
            // name that ToXml writes. The SQL text therefore has to be the element's first child,
            // and an element with no children fails here.
            return new StoredProcedureDefinition()
            {
                Name2 = global::XML.Xml.Encoding.Decode(Node, "Name"),
                SqlText = Node.ChildNodes[0].InnerText
            };
        }

        public override string GetElementName() { return "StoredProcedure"; }
        public override System.Xml.XmlNode ToXml(System.Xml.XmlDocument Doc)
        {
            System.Xml.XmlElement Node = global::XML.Xml.Encoding.SetNode(Doc, "StoredProcedure");
            global::XML.Xml.Encoding.NewNode(Node, "Name", Name2);
            global::XML.Xml.Encoding.NewTextNode(Node, "Text", SqlText);
            return Node;
        }

        public override bool MatchesSchemaObject(SchemaObject obj)
        {
            StoredProcedureDefinition Source = (StoredProcedureDefinition)obj;
            // Both comparisons are case-sensitive and exact, so a difference in whitespace or
            // letter case alone means no match.
            return string.Equals(Name2, Source.Name2) && string.Equals(SqlText, Source.SqlText);
        }
    }
}
