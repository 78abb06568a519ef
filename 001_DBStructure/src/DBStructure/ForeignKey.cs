/*
 * Describes a foreign key as a named link from Column of the owning table to TableColumn of Table
 * in TableSchema, with integer cascade flags, and maps it to and from a ForeignKey XML element. A
 * key built with isForDrop set carries only its name, and ToXml then writes only the Name
 * attribute, so such a node names a key without describing it. MatchesSchemaObject gives a full
 * comparison, MatchesColumns a comparison of the link ends only, and BuildForeignKeyName derives a
 * name from the table and columns.
 */
using System;
using System.Xml;
using Metadata.Core;

namespace Schema.ForeignKeys
{
    public class ForeignKeyDefinition : SchemaObject
    {
        /// <summary>
        /// Указывает будут ли удалены дочерние записи при удалении родительской
        /// </summary>
        public int CascadeDelete;

        /// <summary>
        /// Указывает будут ли обновлены дочерние записи при обновлении родительской
        /// </summary>
        public int CascadeUpdate;

        /// <summary>
        /// Наименование столбца, к которому привязывается данный объект
        /// </summary>
        public string Column;

        /// <summary>
        /// Наименование таблицы, к которой привязывается данный объект
        /// </summary>
        public string Table;

        /// <summary>
        /// Схема таблицы, к которой привязывается данный объект
        /// </summary>
        public string TableSchema;

        /// <summary>
        /// Наименование столбца в таблице, к которой привязывается данный объект
        /// </summary>
        public string TableColumn;

        /// <summary>
        /// Set only through the constructor; FromXml and the parameterless constructor leave it
        /// false, so keys read from XML serialize in full.
        /// </summary>
        private bool IsForDrop;

        public ForeignKeyDefinition() { }

        /// <summary>
        /// With isForDrop true the table, schema and column arguments are ignored and those fields
        /// stay null.
        /// </summary>
        public ForeignKeyDefinition(string name, string table, string tableSchema, string tableColumn, string column, bool isForDrop = false)
        {
            Name2 = name;
            if (!isForDrop)
            {
                Table = table;
                TableSchema = tableSchema;
                TableColumn = tableColumn;
                Column = column;
            }
            IsForDrop = isForDrop;
        }

        /// <summary>
        /// Разбор XML-ноды
        /// </summary>
        public static ForeignKeyDefinition FromXml(XmlNode node)
        {
            if (node == null || node.Name != "ForeignKey")
            {
                return null;
            }

            var foreignKey = new ForeignKeyDefinition();
            foreignKey.Name2  = node.GetAttrString("Name");
            foreignKey.Column = node.GetAttrString("Column");
            foreignKey.Table  = node.GetAttrString("Table");
            foreignKey.TableSchema = node.GetAttrString("TableSchema");
            foreignKey.TableColumn = node.GetAttrString("TableColumn");

            // Each cascade flag stays 0 unless its attribute holds a non-empty string.
            string str = node.GetAttrString("CascadeDelete");
            if (str != null && str.Length > 0)
            {
                foreignKey.CascadeDelete = str.ToInt();
            }

            str = node.GetAttrString("CascadeUpdate");
            if (str != null && str.Length > 0)
            {
                foreignKey.CascadeUpdate = str.ToInt();
            }

            return foreignKey;
        }

        public override string GetElementName()
        {
            return "ForeignKey";
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode fkNode = doc.CreateXmlNode("ForeignKey");
            
            fkNode.SetAttrString("Name", this.Name2);
            // Drop keys skip every attribute but Name, including both cascade flags.
            if (!IsForDrop)
            {
                fkNode.SetAttrString("Column", Column);
                fkNode.SetAttrString("Table", Table);
                fkNode.SetAttrString("TableSchema", TableSchema);
                fkNode.SetAttrString("TableColumn", TableColumn);
                fkNode.SetAttrString("CascadeDelete", CascadeDelete);
                fkNode.SetAttrString("CascadeUpdate", CascadeUpdate);
            }

            return fkNode;
        }

        /// <summary>
        /// Compares only what the key connects, ignoring name, schema and cascade flags, so a key
        /// can be found by its link whatever it is called.
        /// </summary>
        public bool MatchesColumns(string table, string tableColumn, string column)
        {
            return Table == table && TableColumn == tableColumn && Column == column;
        }
       
        /// <summary>
        /// Сравнение двух объектов для определения их эквивалентности
        /// </summary>
        public override bool MatchesSchemaObject(SchemaObject second)
        {
            ForeignKeyDefinition other = (ForeignKeyDefinition)second;
            // TableSchema is not part of this comparison, so two keys that differ only in schema
            // count as matching.
            return Name2 == other.Name2 && Table == other.Table && TableColumn == other.TableColumn && Column == other.Column &&
                   CascadeDelete == other.CascadeDelete && CascadeUpdate == other.CascadeUpdate;
        }

        /// <summary>
        /// Получение названия ключа
        /// </summary>
        public static string BuildForeignKeyName(string tableName, string tableColumn, string columnName)
        {
            // Only the prefix, table name and table column are upper-cased; the column name keeps
            // its case. For example table orders, tableColumn id and column customerId give
            // FK_ORDERS_ID_customerId.
            return ("FK_" + tableName + "_" + tableColumn).ToUpper() + "_" + columnName;
        }

    }
}
