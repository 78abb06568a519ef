/*
 * Maps a column type between an XML "Type" element and a DataType object. FromXml reads the Name,
 * BaseType and AllowNulls attributes, and ToXml writes the same three back as attributes, so the
 * two round-trip; MatchesSchemaObject compares all three.
 */
using System;
using System.Xml;
using Metadata.Core;

namespace Schema.ColumnTypes
{
    public class DataType : SchemaObject
    {
        public int AllowNulls;
        public string BaseType;
        /// <summary>
        /// Преобразует узел в соответствующий объект
        /// </summary>
        /// <param name="node">Узел, содержащий определение типа</param>
        public static DataType FromXml(XmlNode node)
        {
            if (node == null || !node.Name.Equals("Type"))
                return null;
            DataType result = new DataType();
            result.Name2 = GetAttributeValue(node, "Name");
            result.BaseType = GetAttributeValue(node, "BaseType");
            string allowNulls = GetAttributeValue(node, "AllowNulls");
            // A missing or empty AllowNulls attribute leaves the field at its default of 0.
            if (allowNulls != null && allowNulls.Length > 0)
                result.AllowNulls = Utils.StrToInt(allowNulls);
            return result;
        }
        /// <summary>
        /// Возвращает имя XML-элемента, соответствующего типу
        /// </summary>
        public override string GetElementName()
        {
            return "Type";
        }
        /// <summary>
        /// Преобразует тип в XML-элемент заданного документа
        /// </summary>
        public override XmlNode ToXml(XmlDocument d)
        {
            XmlElement element = d.CreateElement("Type");

            // AddElementValue appends an attribute, not a child element, which is how FromXml
            // reads these values back.
            AddElementValue(element, "Name", Name2);
            AddElementValue(element, "BaseType", BaseType);
            // AllowNulls is boxed from an int, so it is never null and is always written, for
            // example AllowNulls="0".
            AddElementValue(element, "AllowNulls", AllowNulls);
            return element;
		}
		
		public override bool MatchesSchemaObject(SchemaObject to)
		{
			// The cast throws if the other object is not a DataType.
			DataType from = (DataType)to;
			return Name2.Equals(from.Name2) && BaseType.Equals(from.BaseType) &&
				   AllowNulls == from.AllowNulls;
		}

        public DataType()
        {
        }
    }
}
