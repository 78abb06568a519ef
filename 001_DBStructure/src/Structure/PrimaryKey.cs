/*
 * Reads and writes a primary key definition as a "PrimaryKey" XML element holding a name, a
 * clustered flag and a list of index column definitions, and compares two such definitions.
 * FromXml and ToXml use the same element and child names ("Name", "Clustered", "Column").
 * MatchesSchemaObject compares the name, the flag and the column count, then finds each column by
 * name in the other key and compares it.
 */
using System;
using System.Collections;
using Metadata.Core;
using Schema.IndexColumns;

namespace Metadata.Keys
{
    public class PrimaryKeyDefinition : SchemaObject
    {
        public int IsClustered;
        public ArrayList Columns = new ArrayList();

        public static PrimaryKeyDefinition FromXml(System.Xml.XmlNode Node)
        {
            // Returns null rather than throwing for a null node or an element of another name. The
            // name check is case-sensitive, so "primarykey" is rejected.
            if (Node == null || !string.Equals(Node.Name, "PrimaryKey")) return null;
            PrimaryKeyDefinition Key = new PrimaryKeyDefinition();
            Key.Name2 = global::XML.Xml.Encoding.Decode(Node, "Name");
            string Clustered = global::XML.Xml.Encoding.Decode(Node, "Clustered");
            // IsClustered stays 0 when "Clustered" is missing or empty. A non-numeric value makes
            // int.Parse throw.
            if (Clustered != null && Clustered.Length > 0)
                Key.IsClustered = int.Parse(Clustered);
            foreach (System.Xml.XmlNode ColumnNode in Node.SelectNodes("Column"))
            {
                IndexColumnDefinition Column = IndexColumnDefinition.FromXml(ColumnNode);
                // Column nodes that IndexColumnDefinition.FromXml returns null for are dropped.
                if (Column != null)
                    Key.Columns.Add(Column);
            }
            return Key;
        }

        public override string GetElementName() { return "PrimaryKey"; }
        public override System.Xml.XmlNode ToXml(System.Xml.XmlDocument Doc)
        {
            System.Xml.XmlElement Node = global::XML.Xml.Encoding.SetNode(Doc, "PrimaryKey");
            global::XML.Xml.Encoding.NewNode(Node, "Name", Name2);
            global::XML.Xml.Encoding.NewNode(Node, "Clustered", IsClustered);
            foreach (IndexColumnDefinition Column in Columns)
                Node.AppendChild(Column.ToXml(Doc));
            return Node;
        }

        public override bool MatchesSchemaObject(SchemaObject obj)
        {
            // The cast throws if obj is another SchemaObject type.
            PrimaryKeyDefinition Source = (PrimaryKeyDefinition)obj;
            if (string.Equals(Name2, Source.Name2) && IsClustered == Source.IsClustered && Columns.Count == Source.Columns.Count)
            {
                // Column order is not compared because each column is found by name, so keys with
                // columns (A, B) and (B, A) can still match.
                foreach (IndexColumnDefinition Column in Columns)
                {
                    IndexColumnDefinition Other = (IndexColumnDefinition)SchemaObject.FindByName(Source.Columns, Column.Name2);
                    if (Other == null || !Column.MatchesSchemaObject(Other))
                        return false;
                }
                return true;
            }
            return false;
        }

        public static string MakeKeyName(string TableName)
        {
            // For example, "Orders" gives "PK_Orders". Trim only strips whitespace, so "Orders "
            // also gives "PK_Orders".
            return ("PK_" + TableName).Trim();
        }
    }
}
