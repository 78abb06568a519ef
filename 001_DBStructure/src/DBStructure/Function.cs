/*
 * Holds a database function as its name plus body text and maps it to a Function element whose
 * body sits in a Text child element, comparing two functions by name and exact text.
 */
using System;
using System.Xml;
using Metadata.Core;

namespace Schema.Functions
{
    /// <summary>
    /// Класс, представляющий собой описание функции в БД
    /// </summary>
    public class FunctionDefinition : SchemaObject
    {
        /// <summary>
        /// Текст функции
        /// </summary>
        public string Text;

        public static FunctionDefinition FromXml(XmlNode node)
        {
            if (node == null || node.Name != "Function")
            {
                return null;
            }
            
            // The body is taken from the first child node whatever its name, which lines up with
            // the single Text child that ToXml writes; the element needs at least one child for
            // ChildNodes[0] to exist.
            return new FunctionDefinition
            {
                Name2 = node.GetAttrString("Name"),
                Text = node.ChildNodes[0].InnerText
            };
        }

        public override String GetElementName()
        {
            return "Function";
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode funcNode = doc.CreateXmlNode("Function");

            funcNode.SetAttrString("Name", Name2);
            XmlElement textNode = doc.CreateElement("Text");
            textNode.InnerText = Text;
            funcNode.AppendChild(textNode);

            return funcNode;
        }

        public override bool MatchesSchemaObject(SchemaObject second)
        {
            FunctionDefinition other = (FunctionDefinition)second;
            // Text is compared as an exact string, so any whitespace or case change in the body
            // counts as a difference.
            return Name2 == other.Name2 && Text == other.Text;
        }
    }
}
