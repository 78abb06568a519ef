/*
 * Converts a named check constraint on one column to and from an XML element whose Value child
 * holds the check text, and compares two constraints by name and value.
 */
using System.Xml;
using Metadata.Core;

namespace Schema.Constraints {
	public class CheckConstraint : SchemaObject {
		public string Column;
		public string Value;

		/// <summary>
		/// Returns null unless given a CheckConstraint element; Value is read from the first child
		/// node, which is the Value element that ToXml writes.
		/// </summary>
		public static CheckConstraint FromXml(XmlNode node) {
			if ((node == null) || (node.Name != "CheckConstraint"))
				return null;

			return new CheckConstraint() {
				Name2 = node.Attributes.GetNamedItem("Name").Value,
				Value = node.ChildNodes[0].InnerText,
				Column = node.Attributes.GetNamedItem("Column").Value
			};
		}
		public override string GetElementName() {
			return "CheckConstraint";
		}
		public override XmlNode ToXml(XmlDocument doc) {
			var node = doc.CreateElement("CheckConstraint");
			node.SetAttribute("Name", Name2);
			node.SetAttribute("Column", Column);
			var valueNode = doc.CreateElement("Value");
			valueNode.InnerText = Value;
			node.AppendChild(valueNode);
			return node;
		}
		public override bool MatchesSchemaObject(SchemaObject c) {
			// Column is not compared, and an argument that is not a CheckConstraint makes this
			// cast throw.
			var c2 = (CheckConstraint)c;
			return (Name2 == c2.Name2) && (Value == c2.Value);
		}
	}
}
