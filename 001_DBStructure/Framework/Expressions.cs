using System;
using System.Xml;
using VCLib.Common;

namespace VCLib.Expressions
{
    public static class Str
    {
        public static bool Equal(string first, string second) => string.Equals(first, second);
        public static bool EqualIgnoreCase(string first, string second) => string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
    }

    public static class Conv
    {
        public static int Int(string s) => int.Parse(s);
    }

    public static class Xml
    {
        public static string GetAttribute(XmlNode node, string name) => XmlHelper.GetAttribute(node, name);
    }

    public static class XmlExtensions
    {
        public static XmlNodeList Nodes(this XmlNode node, string path) => node.SelectNodes(path);
        public static XmlNode Node(this XmlDocument document, string name) => document.CreateElement(name);
        public static void Attr(this XmlNode node, string name, string value) => XmlHelper.SetAttribute(node, name, value);
        public static void Attr(this XmlNode node, string name, int value) => XmlHelper.SetAttribute(node, name, value.ToString());
        public static XmlNode AddNode(this XmlNode node, XmlNode child) => node.AppendChild(child);
    }
}
