using System.Collections;
using System.Xml;
using Schema.XmlHelpers;
using VCLib.Common;
using VCLib.Expressions;

namespace Metadata.Core
{
    public static class Utils
    {
        public static bool IsEmptyStr(string s) => string.IsNullOrEmpty(s);
        public static bool StrEqual(string first, string second) => Str.Equal(first, second);
        public static int StrToInt(string s) => Conv.Int(s);
    }

    public static class XmlNodeExtensions
    {
        public static string GetAttrString(this XmlNode node, string name) => XmlHelper.GetAttribute(node, name);
        public static void SetAttrString(this XmlNode node, string name, string value) => XmlHelper.SetAttribute(node, name, value);
        public static void SetAttrString(this XmlNode node, string name, int value) => XmlHelper.SetAttribute(node, name, value.ToString());
        public static XmlElement CreateXmlNode(this XmlDocument document, string name) => document.CreateElement(name);
        public static int ToInt(this string s) => Conv.Int(s);
    }

    public static class XmlTools
    {
        public static string GetValueAttribute(XmlNode node, string name) => XmlHelper.GetAttribute(node, name);
        public static void SetValueAttribute(XmlElement element, string name, string value) => XmlHelper.SetAttribute(element, name, value);
        public static void SetValueAttribute(XmlElement element, string name, int value) => XmlHelper.SetAttribute(element, name, value.ToString());
        public static void SetValueCData(XmlElement element, string name, string text) => XmlHelper.AppendElement(element, name).AppendChild(element.OwnerDocument.CreateCDataSection(text));
    }

    public static class Tools
    {
        public static string GetStringAttibuteValue(XmlNode node, string name) => XmlHelper.GetAttribute(node, name);
        public static IEnumerable FilterXmlNodes(XmlNode node, string path) => node.SelectNodes(path);
        public static XmlNode AppendChild(XmlNode node, string name) => XmlHelper.AppendElement(node, name);
        public static bool Equal(string[] first, string[] second) => XmlSchemaMerger.ArraysEqual(first, second);
    }

    public static class VApplicationInfo
    {
        public static void AddAttribute(XmlNode node, string name, string value) => XmlHelper.SetAttribute(node, name, value);
    }
}
