/*
 * Describes an index by name, unique and clustered flags and a list of IndexColumnDefinition
 * entries, and maps it to an Index element with one Column child per entry. FromXml hands each
 * Column child to IndexColumnDefinition.FromXml, and ToXml calls each entry's ToXml in list order.
 * MatchesSchemaObject compares the flags and then pairs columns by name, so list order does not
 * affect equality while each column's SeqNumber and Sorting still do.
 */
using System;
using System.Collections;
using System.Xml;
using Metadata.Core;
using Schema.IndexColumns;

namespace Schema.Indexes
{
    /// <summary>
    /// Класс, представляющий собой индекс
    /// </summary>
    public class IndexDefinition : SchemaObject
    {
        /// <summary>
        /// Указывает является ли данный индекс уникальным
        /// </summary>
        public int Unique = 0;

        /// <summary>
        /// Указывает будет ли индекс кластеризованным
        /// </summary>
        public int Clustered = 0;

        /// <summary>
        /// Содержит коллекцию столбцов, включенных в данный индекс
        /// </summary>
        public ArrayList Columns = new ArrayList();

        public static IndexDefinition FromXml(XmlNode node)
        {
            if (node == null || node.Name != "Index")
            {
                return null;
            }

            var index = new IndexDefinition();
            index.Name2 = node.GetAttrString("Name");

            // Clustered and Unique keep their default 0 when their attribute is missing or empty.
            string str = node.GetAttrString("Clustered");
            if (str != null && str.Length > 0)
            {
                index.Clustered = str.ToInt();
            }

            str = node.GetAttrString("Unique");
            if (str != null && str.Length > 0)
            {
                index.Unique = str.ToInt();
            }

            // SelectNodes with a bare name picks only direct children called Column; other
            // children are ignored.
            var iNodes = node.SelectNodes("Column");
            foreach (XmlNode c in iNodes)
            {
                var column = IndexColumnDefinition.FromXml(c);
                if (column != null)
                { 
                    index.Columns.Add(column);
                }
            }

            return index;
        }

        public override string GetElementName()
        {
            return "Index";
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode iNode = doc.CreateXmlNode("Index");
            iNode.SetAttrString("Name", this.Name2);
            iNode.SetAttrString("Unique", Unique);
            iNode.SetAttrString("Clustered", Clustered);
 
            // The foreach casts each element, so Columns must hold only IndexColumnDefinition
            // objects or this throws.
            foreach (IndexColumnDefinition c in Columns)
            {
                iNode.AppendChild(c.ToXml(doc));
            }

            return iNode;
        }

        public override bool MatchesSchemaObject(SchemaObject second)
        {
            IndexDefinition other = (IndexDefinition)second;
            if (Name2 == other.Name2 && this.Clustered == other.Clustered && this.Unique == other.Unique &&
                    this.Columns.Count == other.Columns.Count)
            {
                // With equal counts, every own column must be found by name in the other list and
                // match it. Example: A(1), B(2) against B(2), A(1) match; A(1), B(2) against A(2),
                // B(1) fail on SeqNumber. With repeated names FindColumn returns the first, so
                // duplicates are all checked against that one entry.
                foreach (IndexColumnDefinition c in Columns)
                {
                    var otherColumn = FindColumn(other.Columns, c.Name2);
                    if (otherColumn == null || !c.MatchesSchemaObject(otherColumn)) return false;
                }
                return true;

            }
            return false;
        }

        /// <summary>
        /// Linear search returning the first column with the given name, or null when none has it.
        /// </summary>
        private static IndexColumnDefinition FindColumn(ArrayList columns, string name)
        {
            foreach (IndexColumnDefinition column in columns)
            {
                if (column.Name2 == name) return column;
            }
            return null;
        }
    }
}
