/*
 * Merges two XML metadata documents: a deep copy of the right document gains each type, table,
 * stored procedure, function and view from the left document whose Name attribute it lacks.
 * CreateMetadataDocument runs MergeNodesByName once per object kind, and MergeNodesByName uses
 * CopyNode to rebuild each missing node inside the result document. Two string helpers compare
 * arrays and single strings.
 */
using System;
using Metadata.Core;

namespace Schema.XmlHelpers
{
    public static class XmlSchemaMerger
    {
        public static System.Xml.XmlNode CopyNode(System.Xml.XmlNode node, System.Xml.XmlDocument document)
        {
            // The node is rebuilt with the target document's factory methods so that it belongs to
            // that document and can be appended there; the namespace URI is passed as null.
            System.Xml.XmlNode resultNode = document.CreateNode(node.NodeType, node.Name, null);
            if (node.Attributes != null)
                foreach (System.Xml.XmlAttribute attr in node.Attributes)
                {
                    System.Xml.XmlAttribute newAttr = document.CreateAttribute(attr.Name);
                    newAttr.Value = attr.Value;
                    resultNode.Attributes.Append(newAttr);
                }
            if (node.ChildNodes != null)
                foreach (System.Xml.XmlNode childNode in node.ChildNodes)
                {
                    resultNode.AppendChild(CopyNode(childNode, document));
                }
            // Text and CDATA nodes have no children, so their content is carried over through
            // Value.
            if (node.NodeType == System.Xml.XmlNodeType.CDATA || node.NodeType == System.Xml.XmlNodeType.Text)
                resultNode.Value = node.Value;
            return resultNode;
        }
        public static System.Xml.XmlDocument CreateMetadataDocument(System.Xml.XmlDocument left, System.Xml.XmlDocument right)
        {
            if (left == null || right == null)
                throw new ArgumentNullException();

            // The right document is the base, so where both documents hold an object with the same
            // name, the right one's version is kept.
            System.Xml.XmlDocument result = (System.Xml.XmlDocument)right.CloneNode(true);
            string path = "Databases/Database/{0}/{1}";
            MergeNodesByName(left, result, string.Format(path, "Types", "Type"));
            MergeNodesByName(left, result, string.Format(path, "Tables", "Table"));
            MergeNodesByName(left, result, string.Format(path, "StoredProcedures", "StoredProcedure"));
            MergeNodesByName(left, result, string.Format(path, "Functions", "Function"));
            MergeNodesByName(left, result, string.Format(path, "Views", "View"));
            return result;
        }
        public static void MergeNodesByName(System.Xml.XmlDocument left, System.Xml.XmlDocument result, string path)
        {
            foreach (System.Xml.XmlNode dbNode in left.SelectNodes(path))
            {
                // Names are compared with ==, so matching is case-sensitive.
                string name = dbNode.Attributes["Name"].Value;
                bool found = false;
                // The result is queried again for each left node, so a node appended earlier also
                // counts, and a name repeated in left is copied only once.
                foreach (System.Xml.XmlNode dbNode1 in result.SelectNodes(path))
                    if (name == dbNode1.Attributes["Name"].Value)
                    {
                        found = true;
                        break;
                    }
                if (!found)
                {
                    // Strips the last step, so "Databases/Database/Tables/Table" gives
                    // "Databases/Database/Tables"; that container must exist in the result
                    // document.
                    string s = path.Substring(0, path.LastIndexOf('/'));
                    result.SelectSingleNode(s).AppendChild(CopyNode(dbNode, result));
                }
            }
        }
        /// <summary>
        /// Arrays are equal only if they have the same length and the same elements in the same
        /// order, compared case-sensitively.
        /// </summary>
        public static bool ArraysEqual(string[] first, string[] second)
        {
            if (first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
                if (first[i] != second[i])
                    return false;
            return true;
        }
        public static bool AreStringsEqual(string first, string second)
        {
            // Two strings that Utils.IsEmptyStr both counts as empty are equal; otherwise the
            // comparison ignores case.
            return (Utils.IsEmptyStr(first) && Utils.IsEmptyStr(second)) || string.Compare(first, second, true) == 0;
        }
    }
}
