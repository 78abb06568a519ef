using System;

using System.Xml;
using Metadata.Core;

namespace Schema.Constraints2
{
    /// <summary>
    /// Описывает ограничение по умолчанию для столбца таблицы
    /// </summary>
    public class DefaultConstraint : SchemaObject
    {
        public string Value;

        public DefaultConstraint()
        {
        }
        public DefaultConstraint(string name, string constrValue)
        {
            Name2 = name;
            Value = constrValue;
        }

        /// <summary>
        /// Преобразует узел, содержащий определение ограничения в объект, его описывающий
        /// </summary>
        /// <param name="node">Узел, содержащий определение ограничения</param>
        public static DefaultConstraint ParseDefaultConstraint(XmlNode node)
        {
            if (node == null || !node.Name.Equals("DefaultConstraint"))
                return null;
            return new DefaultConstraint()
            {
                Name2 = GetAttributeValue(node, "Name"),
                Value = node.ChildNodes.Count > 0 ? node.ChildNodes.Item(0).InnerText : null
            };
        }
        /// <summary>
        /// Возвращает имя XML-элемента, соответствующего ограничению
        /// </summary>
        public override string GetElementName()
        {
            return "DefaultConstraint";
        }
        /// <summary>
        /// Преобразует объект в элемент XmlNode, который будет сохранен в файл базы данных. Во вновь созданном элементе
        /// будут содержаться все поля, сформированные на базе данного объекта
        /// </summary>
        public override XmlNode ToXml(XmlDocument d)
        {
            XmlElement element = d.CreateElement("DefaultConstraint");

            AddElementValue(element, "Name", Name2);
            AddAttributeValue(element, "Value", Value);
            return element;
		}

		public override bool MatchesSchemaObject(SchemaObject to)
		{
			DefaultConstraint from = (DefaultConstraint)to;
			return Name2.Equals(from.Name2) && Value.Equals(from.Value);
		}
        #region Final
        public static string BuildConstraintName(string tableName, string columnName)
        {
            return "DF_" + tableName + "_" + columnName;
        }
        #endregion
    }
}
