/*
 * Holds one table's schema description as lists of columns, keys, indexes and constraints,
 * together with pending changes such as columns to add, alter or drop, foreign keys to drop and
 * conversions to reference tables. FromXml builds an instance from a "Table" element by handing
 * each wrapper element's children to the matching type's parser. ToXml writes the same wrappers
 * back and skips empty lists. The Find methods look up members, and IsNamed compares tables by the
 * combined "schema.table" value in Name2, which both the public constructor and FromXml set.
 */
using System;
using System.Collections;
using System.Xml;
using ColumnSchema;
using Metadata.Core;
using Metadata.Keys;
using RefTableTransforms;
using Schema.Constraints;
using Schema.Definitions;
using Schema.ForeignKeys;
using Schema.Indexes;
using VCLib.Common;
namespace SchemaModel {
    public class TableDefinition : SchemaObject {
        /// <summary>
        /// Stays null when the XML has no PrimaryKey element, and ToXml then writes none.
        /// </summary>
        public PrimaryKeyDefinition PrimaryKey;
        /// <summary>
        /// These lists are untyped ArrayLists, and each foreach in this class casts items to the
        /// expected type, so an object of another type in a list makes that loop throw
        /// InvalidCastException.
        /// </summary>
        public ArrayList CheckConstraints = new ArrayList();
        public ArrayList Columns = new ArrayList();
        public ArrayList ForeignKeys = new ArrayList();
        public ArrayList Indexes = new ArrayList();
        /// <summary>
        /// AddColumns, AlterColumns and DropColumns are kept apart from Columns, and FindColumn
        /// searches only Columns.
        /// </summary>
        public ArrayList AddColumns = new ArrayList();
        public ArrayList AlterColumns = new ArrayList();
        public ArrayList DropColumns = new ArrayList();
        public ArrayList ConvertsToRefTables = new ArrayList();
        public ArrayList DropForeignKeys = new ArrayList();
        public ArrayList UniqueConstraints = new ArrayList();
        private string name;
        private string schema;
        public string Name {
            get { return name; }
            private set { name = value; }
        }
        public string Schema {
            get { return schema; }
            private set { schema = value; }
        }
        /// <summary>
        /// Private so that only FromXml in this class creates an instance whose name and schema are
        /// filled in after construction.
        /// </summary>
        private TableDefinition() {
        }
        public TableDefinition(string tableName, string schemaName) {
            Name = tableName;
            Schema = schemaName;
            // Name2 joins schema and table with a dot, so schema "dbo" and table "Orders" give
            // "dbo.Orders", the value IsNamed and IsSameTable compare against.
            Name2 = string.Format("{0}.{1}", schemaName, tableName);
        }
        public static TableDefinition FromXml(XmlNode node) {
            // Returns null rather than throwing for a missing node or any element not named
            // exactly "Table", so callers must check the result.
            if (node == null || node.Name != "Table") {
                return null;
            }
            TableDefinition table = new TableDefinition();
            table.Name = XmlHelper.GetAttribute(node, "Name");
            table.Schema = XmlHelper.GetAttribute(node, "Schema");
            // Built the same way as in the public constructor, so IsNamed behaves alike for tables
            // read from XML.
            table.Name2 = string.Format("{0}.{1}", table.Schema, table.Name);
            // The XPath paths are relative to this node, so wrapper order in the XML does not
            // matter here even though ToXml writes the wrappers in another order. Entries whose
            // parser returns null are dropped silently and are missing when ToXml writes the table
            // again.
            foreach (XmlNode child in node.SelectNodes("Columns/Column")) {
                ColumnDefinition column = ColumnDefinition.FromXmlNode(child);
                if (column != null) {
                    table.Columns.Add(column);
                }
            }
            foreach (XmlNode child in node.SelectNodes("AddColumns/Column")) {
                ColumnDefinition column = ColumnDefinition.FromXmlNode(child);
                if (column != null) {
                    table.AddColumns.Add(column);
                }
            }
            foreach (XmlNode child in node.SelectNodes("AlterColumns/Column")) {
                ColumnDefinition column = ColumnDefinition.FromXmlNode(child);
                if (column != null) {
                    table.AlterColumns.Add(column);
                }
            }
            foreach (XmlNode child in node.SelectNodes("DropColumns/Column")) {
                ColumnDefinition column = ColumnDefinition.FromXmlNode(child);
                if (column != null) {
                    table.DropColumns.Add(column);
                }
            }
            foreach (XmlNode child in node.SelectNodes("ConvertsToRefTable/ConvertToRefTable")) {
                ConvertToRefTableOperation conversion = ConvertToRefTableOperation.FromXml(child);
                if (conversion != null) {
                    table.ConvertsToRefTables.Add(conversion);
                }
            }
            foreach (XmlNode child in node.SelectNodes("ForeignKeys/ForeignKey")) {
                ForeignKeyDefinition foreignKey = ForeignKeyDefinition.FromXml(child);
                if (foreignKey != null) {
                    table.ForeignKeys.Add(foreignKey);
                }
            }
            // Dropped foreign keys use the same "ForeignKey" child name as under ForeignKeys and
            // go through the same ForeignKeyDefinition.FromXml.
            foreach (XmlNode child in node.SelectNodes("DropForeignKeys/ForeignKey")) {
                ForeignKeyDefinition foreignKey = ForeignKeyDefinition.FromXml(child);
                if (foreignKey != null) {
                    table.DropForeignKeys.Add(foreignKey);
                }
            }
            // Only the first PrimaryKey child is read, and if its parse returns null the property
            // stays null.
            XmlNode primaryKeyNode = node.SelectSingleNode("PrimaryKey");
            if (primaryKeyNode != null) {
                table.PrimaryKey = PrimaryKeyDefinition.FromXml(primaryKeyNode);
            }
            foreach (XmlNode child in node.SelectNodes("Indexes/Index")) {
                IndexDefinition index = IndexDefinition.FromXml(child);
                if (index != null) {
                    table.Indexes.Add(index);
                }
            }
            foreach (XmlNode child in node.SelectNodes("CheckConstraints/CheckConstraint")) {
                CheckConstraint checkConstraint = CheckConstraint.FromXml(child);
                if (checkConstraint != null) {
                    table.CheckConstraints.Add(checkConstraint);
                }
            }
            foreach (XmlNode child in node.SelectNodes("UniqueConstraints/UniqueConstraint")) {
                UniqueConstraint uniqueConstraint = UniqueConstraint.FromXml(child);
                if (uniqueConstraint != null) {
                    table.UniqueConstraints.Add(uniqueConstraint);
                }
            }
            return table;
        }
        public ColumnDefinition FindColumn(string columnName) {
            // A null or empty name returns null without scanning. Otherwise the first column whose
            // HasName accepts the name wins, so a duplicate later in the list is never returned.
            if (!string.IsNullOrEmpty(columnName)) {
                foreach (ColumnDefinition column in Columns) {
                    if (column.HasName(columnName)) {
                        return column;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first entry in ForeignKeys whose MatchesColumns accepts the three values, or
        /// null. DropForeignKeys is searched only by FindDropForeignKey below. Unlike FindColumn
        /// there is no null check, so arguments go straight to MatchesColumns.
        /// </summary>
        public ForeignKeyDefinition FindForeignKey(string columnName, string refTableName, string refColumnName) {
            foreach (ForeignKeyDefinition foreignKey in ForeignKeys) {
                if (foreignKey.MatchesColumns(columnName, refTableName, refColumnName)) {
                    return foreignKey;
                }
            }
            return null;
        }
        public ForeignKeyDefinition FindDropForeignKey(string columnName, string refTableName, string refColumnName) {
            foreach (ForeignKeyDefinition foreignKey in DropForeignKeys) {
                if (foreignKey.MatchesColumns(columnName, refTableName, refColumnName)) {
                    return foreignKey;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches through MatchesSchemaObject rather than by reference, returning the first stored
        /// constraint that matches the given one, or null.
        /// </summary>
        public UniqueConstraint FindUniqueConstraint(UniqueConstraint constraint) {
            foreach (UniqueConstraint uniqueConstraint in UniqueConstraints) {
                if (uniqueConstraint.MatchesSchemaObject(constraint)) {
                    return uniqueConstraint;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the same element name that ToXml creates and FromXml requires.
        /// </summary>
        public override string GetElementName() {
            return "Table";
        }
        public override XmlNode ToXml(XmlDocument document) {
            // Only the Name and Schema attributes are written. Name2 is not stored, and FromXml
            // rebuilds it from these two.
            XmlNode node = document.CreateElement("Table");
            XmlHelper.SetAttribute(node, "Name", Name);
            XmlHelper.SetAttribute(node, "Schema", Schema);
            // Each list is written inside its wrapper only when non-empty, so an empty list
            // produces no element and FromXml reads it back as an empty list.
            if (Columns.Count > 0) {
                XmlNode columnsNode = XmlHelper.AppendElement(node, "Columns");
                foreach (ColumnDefinition column in Columns) {
                    columnsNode.AppendChild(column.ToXml(document));
                }
            }
            if (PrimaryKey != null) {
                node.AppendChild(PrimaryKey.ToXml(document));
            }
            if (AddColumns.Count > 0) {
                XmlNode addColumnsNode = XmlHelper.AppendElement(node, "AddColumns");
                foreach (ColumnDefinition column in AddColumns) {
                    addColumnsNode.AppendChild(column.ToXml(document));
                }
            }
            if (AlterColumns.Count > 0) {
                XmlNode alterColumnsNode = XmlHelper.AppendElement(node, "AlterColumns");
                foreach (ColumnDefinition column in AlterColumns) {
                    alterColumnsNode.AppendChild(column.ToXml(document));
                }
            }
            if (DropColumns.Count > 0) {
                XmlNode dropColumnsNode = XmlHelper.AppendElement(node, "DropColumns");
                foreach (ColumnDefinition column in DropColumns) {
                    dropColumnsNode.AppendChild(column.ToXml(document));
                }
            }
            // The wrapper name "ConvertsToRefTable" matches the path FromXml reads, so the two
            // must change together.
            if (ConvertsToRefTables.Count > 0) {
                XmlNode conversionsNode = XmlHelper.AppendElement(node, "ConvertsToRefTable");
                foreach (ConvertToRefTableOperation conversion in ConvertsToRefTables) {
                    conversionsNode.AppendChild(conversion.ToXml(document));
                }
            }
            if (ForeignKeys.Count > 0) {
                XmlNode foreignKeysNode = XmlHelper.AppendElement(node, "ForeignKeys");
                foreach (ForeignKeyDefinition foreignKey in ForeignKeys) {
                    foreignKeysNode.AppendChild(foreignKey.ToXml(document));
                }
            }
            if (Indexes.Count > 0) {
                XmlNode indexesNode = XmlHelper.AppendElement(node, "Indexes");
                foreach (IndexDefinition index in Indexes) {
                    indexesNode.AppendChild(index.ToXml(document));
                }
            }
            if (UniqueConstraints.Count > 0) {
                XmlNode uniqueConstraintsNode = XmlHelper.AppendElement(node, "UniqueConstraints");
                foreach (UniqueConstraint uniqueConstraint in UniqueConstraints) {
                    uniqueConstraintsNode.AppendChild(uniqueConstraint.ToXml(document));
                }
            }
            if (CheckConstraints.Count > 0) {
                XmlNode checkConstraintsNode = XmlHelper.AppendElement(node, "CheckConstraints");
                foreach (CheckConstraint checkConstraint in CheckConstraints) {
                    checkConstraintsNode.AppendChild(checkConstraint.ToXml(document));
                }
            }
            if (DropForeignKeys.Count > 0) {
                XmlNode dropForeignKeysNode = XmlHelper.AppendElement(node, "DropForeignKeys");
                foreach (ForeignKeyDefinition foreignKey in DropForeignKeys) {
                    dropForeignKeysNode.AppendChild(foreignKey.ToXml(document));
                }
            }
            return node;
        }
        public bool IsSameTable(TableDefinition table) {
            // Only the combined names are compared, so two instances with different contents but
            // equal schema and table names count as the same table. A null argument throws
            // NullReferenceException when its Name2 is read.
            return IsNamed(table.Name2);
        }
        public bool IsNamed(string fullName) {
            // String equality here is ordinal and case-sensitive, so "dbo.Orders" and "DBO.orders"
            // do not match.
            return Name2 == fullName;
        }
    }
}
