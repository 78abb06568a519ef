/*
 * Holds a view's name and definition text. FromXml and ToXml convert it to and from a View
 * element, with the text written as CDATA. MatchesSchemaObject compares name and text.
 */
using System.Xml;
using Metadata.Core;

namespace Schema.Views
{
	public class View : SchemaObject
	{
		public string Text;

		public static View FromXml(XmlNode xmlNodeReader)
		{
			if (xmlNodeReader == null || !(xmlNodeReader.Name == "View"))
				return null;

			// Text comes from the inner text of the element's first child node.
			return new View()
			{
				Name2 = XmlTools.GetValueAttribute(xmlNodeReader, "Name"),
				Text = xmlNodeReader.ChildNodes[0].InnerText
			};
		}

		public override string GetElementName()
		{
			return "View";
		}

		public override XmlNode ToXml(XmlDocument xmlDocument)
		{
			XmlElement xmlElement = xmlDocument.CreateElement("View");

			XmlTools.SetValueAttribute(xmlElement, "Name", Name2);
			XmlTools.SetValueCData(xmlElement, "Text", Text);

			return xmlElement;
		}

		public override bool MatchesSchemaObject(SchemaObject element)
		{
			View otherViewValue = (View)element;
			// Text is compared exactly, so any whitespace or case difference counts as a mismatch.
			return (Name2 == otherViewValue.Name2 && Text == otherViewValue.Text);
		}
	}
}
