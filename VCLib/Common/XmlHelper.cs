using System.Xml;

namespace VCLib.Common
{
    /// <summary>
    /// Reads and writes the attributes and child elements of XML nodes.
    /// </summary>
    public static partial class XmlHelper
    {
        /// <summary>Returns the value of the attribute, or null when the node has none of that name.</summary>
        public static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes?[name];
            return attribute?.Value;
        }

        /// <summary>Sets the attribute of the node; a null value writes nothing.</summary>
        public static void SetAttribute(XmlNode node, string name, string value)
        {
            if (value != null)
                ((XmlElement)node).SetAttribute(name, value);
        }

        /// <summary>Creates an element of the given name, appends it to the node and returns it.</summary>
        public static XmlElement AppendElement(XmlNode node, string name)
        {
            return (XmlElement)node.AppendChild(node.OwnerDocument.CreateElement(name));
        }
    }
}
