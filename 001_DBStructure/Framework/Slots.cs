using System.Xml;
using ColumnSchema;
using Metadata.Core;
using VCLib.Common;

namespace RefTableTransforms
{
    public static class Slots
    {
        public static class ShiftSlots
        {
            public static bool AreDifferent(string first, string second) => first != second;
            public static bool AreEqual(string first, string second) => first == second;
        }
        public static class ConditionSlots { public static string GetNodeName(XmlNode node) => node.Name; }
        public static class TargetSlot { public static string GetAttribute(XmlNode node, string name) => SchemaObject.GetAttributeValue(node, name); }
        public static class GateSlot { public static ColumnDefinition ParseColumn(XmlNode node) => ColumnDefinition.FromXmlNode(node); }
        public static class SortKeySlot { public static XmlNode GetChildNode(XmlNode node, string name) => node.SelectSingleNode(name); }
        public static class WeightSlot { public static XmlElement CreateElement(XmlDocument document, string name) => document.CreateElement(name); }
        public static class FlagSlots { public static void SetAttribute(XmlNode node, string name, string value) => XmlHelper.SetAttribute(node, name, value); }
        public static class MonitorSlot { public static XmlNode AppendChild(XmlNode node, XmlNode child) => node.AppendChild(child); }
        public static class TypeSlot { public static XmlNode ToXmlNode(ColumnDefinition column, XmlDocument document) => column.ToXml(document); }
        public static class TraceSlot { public static bool ObjectsEqual(ColumnDefinition first, ColumnDefinition second) => SchemaObject.AreEqual(first, second); }
    }
}
