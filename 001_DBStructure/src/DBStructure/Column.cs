/*
 * Reads and writes one column entry of an index as a Column XML element with Name, Sorting and
 * SeqNumber attributes, and compares two entries field by field. FromXml reads the same attribute
 * names that ToXml writes, so an entry written by ToXml can be read back by FromXml.
 */
using System.Xml;
using Metadata.Core;

namespace Schema.IndexColumns
{
    /// <summary>
    /// Класс, представляющий собой описание колонки в индексе
    /// </summary>
    public class IndexColumnDefinition : SchemaObject
    {
        /// <summary>
        /// Порядок строк в данном столбце
        /// </summary>
        public string Sorting;

        /// <summary>
        /// Порядок данного столбца в индексе
        /// </summary>
        public int SeqNumber;

        public static IndexColumnDefinition FromXml(XmlNode node)
        {
            // A null node or an element with any other name yields null instead of an exception,
            // so a caller reading a list of children can skip it.
            if (node == null || node.Name != "Column")
            {
                return null;
            }

            var column = new IndexColumnDefinition();
            column.Name2 = node.GetAttrString("Name");
            column.Sorting = node.GetAttrString("Sorting");

            string str = node.GetAttrString("SeqNumber");
            // SeqNumber keeps its default 0 unless the attribute string is non-empty; only then is
            // it converted.
            if (str != null && str.Length > 0)
            {
                column.SeqNumber = str.ToInt();
            }

            return column;
        }

        public override string GetElementName()
        {
            return "Column";
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlElement cNode = doc.CreateXmlNode("Column");
            cNode.SetAttrString("Name", Name2);
            cNode.SetAttrString("Sorting", Sorting);
            cNode.SetAttrString("SeqNumber", SeqNumber);

            return cNode;
        }

        public override bool MatchesSchemaObject(SchemaObject second)
        {
            // The cast throws InvalidCastException when second is not an IndexColumnDefinition, so
            // callers must compare like with like.
            IndexColumnDefinition other = (IndexColumnDefinition)second;
            return Name2 == other.Name2 && SeqNumber == other.SeqNumber && Sorting == other.Sorting;
        }
    }
}
