/*
 * Describes a database schema by its name alone: FromXml reads it from a "Schema" element, ToXml
 * writes the same element, and two schemas match when their names are equal.
 */
using System;
using VCLib.Expressions;
using Metadata.Core;

namespace Metadata.Schemas
{
    public class SchemaDefinition : SchemaObject
    {
        public SchemaDefinition(string name) { Name2 = name; }

        public static SchemaDefinition FromXml(System.Xml.XmlNode Node)
        {
            // A null node or an element not named exactly "Schema" gives null.
            if (Node == null || !string.Equals(Node.Name, "Schema")) return null;
            return new SchemaDefinition(global::XML.Xml.Encoding.Decode(Node, "Name"));
        }

        public override string GetElementName() { return "Schema"; }
        public override System.Xml.XmlNode ToXml(System.Xml.XmlDocument Doc)
        {
            System.Xml.XmlElement Node = global::XML.Xml.Encoding.SetNode(Doc, "Schema");
            global::XML.Xml.Encoding.NewNode(Node, "Name", Name2);
            return Node;
        }

        public override bool MatchesSchemaObject(SchemaObject obj)
        {
            // The cast throws for other SchemaObject types. The name comparison is case-sensitive,
            // and two null names count as equal.
            SchemaDefinition Source = (SchemaDefinition)obj;
            if (string.Equals(Name2, Source.Name2))
                return true;
            else
                return false;
        }
    }
}
