/*
 * Represents a unique constraint as a schema object that can be read from and written to XML.
 * FromXml builds it from a UniqueConstraint element and its Column children. ToXml writes the same
 * attributes and children back out. MatchesSchemaObject compares two constraints by name and by
 * columns, using FindColumn to look each column up by name.
 */
using System;
using System.Xml;
using System.Collections;
using Metadata.Core;
using Schema.IndexColumns;

namespace Schema.Definitions
{
	public class UniqueConstraint : SchemaObject
	{
		public string KeyColumn;
		public bool IsColumnNullable;

		/// <summary>
		/// Returns null for a null node or a node with any other name, so callers can pass any
		/// node.
		/// </summary>
		public static UniqueConstraint FromXml(XmlNode xmlNodeReader)
		{
			if (xmlNodeReader == null || !(xmlNodeReader.Name == "UniqueConstraint"))
				return null;
			
			UniqueConstraint result = new UniqueConstraint();

			result.Name2 = XmlTools.GetValueAttribute(xmlNodeReader, "Name");
			result.KeyColumn = XmlTools.GetValueAttribute(xmlNodeReader, "KeyColumn");
			// True only when the attribute parses to 1. Non-numeric text makes Convert.ToInt32
			// throw a FormatException.
			result.IsColumnNullable = Convert.ToInt32(XmlTools.GetValueAttribute(xmlNodeReader, "IsColumnNullable")) == 1;

			foreach (XmlNode xNode in xmlNodeReader.SelectNodes("Column"))
			{
				// Column children for which IndexColumnDefinition.FromXml returns null are
				// dropped.
				IndexColumnDefinition columnValue = IndexColumnDefinition.FromXml(xNode);
				if (columnValue != null)
					result.Columns.Add(columnValue);
			}

			return result;
		}

		public override string GetElementName()
		{
			return "UniqueConstraint";
		}

		public override XmlNode ToXml(XmlDocument xmlDocument)
		{
			XmlElement xmlElement = xmlDocument.CreateElement("UniqueConstraint");

			XmlTools.SetValueAttribute(xmlElement, "Name", Name2);
			XmlTools.SetValueAttribute(xmlElement, "KeyColumn", KeyColumn);
			// Written as 1 or 0, so FromXml's "== 1" test restores the same value.
			XmlTools.SetValueAttribute(xmlElement, "IsColumnNullable", IsColumnNullable ? 1 : 0);

			foreach (IndexColumnDefinition columnValue in Columns)
			{
				xmlElement.AppendChild(columnValue.ToXml(xmlDocument));
			}

			return xmlElement;
		}

		public override bool MatchesSchemaObject(SchemaObject constraint)
		{
			// The direct cast throws InvalidCastException if passed a SchemaObject of another
			// type.
			UniqueConstraint otherConstraintValue = (UniqueConstraint)constraint;
			if (Name2 == otherConstraintValue.Name2 && Columns.Count == otherConstraintValue.Columns.Count)
			{
				// Columns are looked up by name, so their order does not affect the result. With
				// equal counts, each column here needs a matching counterpart.
				foreach (IndexColumnDefinition columnValue in Columns)
				{
					IndexColumnDefinition otherColumnValue = FindColumn(otherConstraintValue.Columns, columnValue.Name2);
					if (otherColumnValue == null || !columnValue.MatchesSchemaObject(otherColumnValue))
						return false;
				}

				return true;
			}

			return false;
		}

		public static string BuildConstraintName(string tableName, string columnName)
		{
			// For example, table "Orders" and column "Code" give "UQ_Orders_Code".
			return "UQ_" + tableName + "_" + columnName;
		}

		public ArrayList Columns = new ArrayList();

		private static IndexColumnDefinition FindColumn(ArrayList columns, string name)
		{
			// Skips null entries. When names repeat, the first match wins.
			foreach (IndexColumnDefinition columnValue in columns)
			{
				if (columnValue != null && columnValue.Name2 == name)
					return columnValue;
			}

			return null;
		}
	}
}
