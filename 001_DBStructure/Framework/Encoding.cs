using System.Xml;
using VCLib.Common;

namespace XML.Xml
{
    public static class Encoding
    {
        public static string Decode(XmlNode node, string name) => XmlHelper.GetAttribute(node, name);
        public static XmlElement SetNode(XmlDocument document, string name) => document.CreateElement(name);
        public static void NewNode(XmlElement element, string name, string value) => XmlHelper.SetAttribute(element, name, value);
        public static void NewNode(XmlElement element, string name, int value) => XmlHelper.SetAttribute(element, name, value.ToString());
        public static void NewTextNode(XmlElement element, string name, string text) => XmlHelper.AppendElement(element, name).InnerText = text;
    }
}
