using System;
using System.Collections;
using System.Xml;

namespace Metadata.Core
{
    /// <summary>
    /// Абстрактный класс для всех объектов внутренней структуры СУБД
    /// </summary>
    public abstract class SchemaObject
    {
		#region Constructors
		protected SchemaObject()
		{
		}
		internal static void AddAttributeValue(XmlNode srcNode, string name, object value)
		{
			if (value != null)
			{
				AppendElement(srcNode, name).AppendChild(srcNode.OwnerDocument.CreateTextNode(value.ToString()));
			}
		}
		internal static void AddElementValue(XmlNode srcNode, string name, object value)
		{
			if (value != null)
			{
				srcNode.Attributes.Append((XmlAttribute)srcNode.OwnerDocument.CreateAttribute(name)).Value = value.ToString();
			}
		}
		/// <summary>
		/// Создает новый элемент, добавляет его в родительский узел и возвращает
		/// </summary>
		/// <param name="srcNode">Родительский узел</param>
		/// <param name="name">Имя нового узла</param>
		/// <returns>Возвращает новый узел</returns>
		internal static XmlElement AppendElement(XmlNode srcNode, string name)
		{
			return (XmlElement)srcNode.AppendChild(srcNode.OwnerDocument.CreateElement(name));
		}
		#endregion
		#region Fields
		/// <summary>
		/// Имя элемента
		/// </summary>
		public string Name2;
		#endregion

        /// <summary>
        /// Ищет элемент в списке с заданным именем
        /// </summary>
        /// <param name="list">Список элементов</param>
        /// <param name="name">Имя элемента</param>
        /// <returns>Найденый элемент. Если элемент не был найден, возвращается null</returns>
        public static SchemaObject FindByName(ICollection list, string name)
        {
            if (!Utils.IsEmptyStr(name))
                foreach (SchemaObject item in list)
                    if (Utils.StrEqual(item.Name2, name))
                        return item;
            return null;
        }
        /// <summary>
        /// Проверяет существование элемента с заданным именем
        /// </summary>
        /// <param name="list">Список элементов</param>
        /// <param name="name">Имя элемента</param>
        /// <returns>true - Элемент существует</returns>
        public static bool ContainsName(ICollection list, string name)
        {
            return FindByName(list, name) != null;
        }

        public static bool AreEqual(SchemaObject first, SchemaObject second)
        {
            if (first == null && second == null)
                return false;
            if (first == null || second == null)
                return false;
            return first.MatchesSchemaObject(second);
        }

        public virtual bool MatchesSchemaObject(SchemaObject to)
        {
            throw new Exception("Не используется в базовом классе");
        }
        #region Stuff
        /// <summary>
        /// Преобразует объект в XML-элемент заданного документа
        /// </summary>
        public abstract XmlNode ToXml(XmlDocument d);
        /// <summary>
        /// Возвращает имя XML-элемента, соответствующего объекту
        /// </summary>
        public abstract string GetElementName();
        public static string GetAttributeValue(XmlNode node, string attrName)
        {
            if (node != null && node.Attributes != null && !Utils.IsEmptyStr(attrName))
            {
                XmlAttribute attr = node.Attributes[attrName];
                if (attr != null)
                    return attr.Value;
            }
            return null;
        }
        #endregion
    }
}
