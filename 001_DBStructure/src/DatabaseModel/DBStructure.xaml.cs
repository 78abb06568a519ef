/*
 * Holds an in-memory model of one database and converts it to and from a "Database" XML element.
 * The model covers its name, server, type, data types, schemas, tables, views, stored procedures
 * and functions. FromXmlNode builds each collection through its element type's own FromXml and
 * drops null results. ToXml writes the collections back and omits any that are empty. Tables live
 * in a sorted dictionary keyed by name, which FindTable, GetOrAddTable and AddTable share.
 * FindColumns scans every table's foreign keys.
 */
namespace DatabaseModel {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml;
	using Metadata.Core;
	using Metadata.Procedures;
	using Metadata.Schemas;
	using Schema.ColumnTypes;
	using Schema.ForeignKeys;
	using Schema.Functions;
	using Schema.Views;
	using SchemaModel;
	using Schema.Names;

	public class Database : SchemaObject {
		public String DbType;
		public String Server;
		/// <summary>
		/// These untyped lists are cast to one specific type each in ToXml, so adding any other
		/// kind of object makes serialization throw InvalidCastException.
		/// </summary>
		public ArrayList Functions;
		public ArrayList StoredProcedures;
		/// <summary>
		/// Keyed by each table's Name2 and kept sorted by key, which also fixes the order of tables
		/// in the XML output.
		/// </summary>
		public SortedDictionary<String, TableDefinition> Tables;
		public ArrayList Types;
		public ArrayList Views;
		public ArrayList Schemas;

		/// <summary>
		/// Used by FromXmlNode; leaves Name2, Server and DbType unset.
		/// </summary>
		public Database() {
			Types = new ArrayList();
			Tables = new SortedDictionary<String, TableDefinition>();
			StoredProcedures = new ArrayList();
			Functions = new ArrayList();
			Views = new ArrayList();
			Schemas = new ArrayList();
		}
		/// <summary>
		/// Repeats the collection setup of the parameterless constructor; the two longer
		/// constructors chain through this one.
		/// </summary>
		public Database(String dbName) {
			Types = new ArrayList();
			Tables = new SortedDictionary<String, TableDefinition>();
			StoredProcedures = new ArrayList();
			Functions = new ArrayList();
			Views = new ArrayList();
			Schemas = new ArrayList();
			Name2 = dbName;
		}

		public Database(String dbName, String dbServer) : this(dbName) {
			Server = dbServer;
		}

		public Database(String dbName, String dbServer, String dbType) : this(dbName, dbServer) {
			DbType = dbType;
		}

		public static Database FromXmlNode(XmlNode xml) {
			// Returns null instead of throwing when the node is absent or has another name, so
			// callers must check the result.
			if (xml == null || xml.Name != "Database")
				return null;

			Database ret = new Database();
			ret.Name2 = Tools.GetStringAttibuteValue(xml, "Name");
			ret.Server = Tools.GetStringAttibuteValue(xml, "Server");
			ret.DbType = Tools.GetStringAttibuteValue(xml, "Type");

			string sNodeName = "Types/Type";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var dataType = DataType.FromXml(xmlNode);
				if (dataType != null)
					ret.Types.Add(dataType);
			}

			sNodeName = "StoredProcedures/StoredProcedure";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var storedProcedure = StoredProcedureDefinition.FromXml(xmlNode);
				if (storedProcedure != null)
					ret.StoredProcedures.Add(storedProcedure);
			}

			sNodeName = "Functions/Function";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var function = FunctionDefinition.FromXml(xmlNode);
				if (function != null)
					ret.Functions.Add(function);
			}

			sNodeName = "Views/View";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var view = View.FromXml(xmlNode);
				if (view != null)
					ret.Views.Add(view);
			}

			sNodeName = "Tables/Table";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var table = TableDefinition.FromXml(xmlNode);
				if (table != null)
					ret.Tables.Add(table.Name2, table);
			}

			sNodeName = "Schemas/Schema";
			foreach(XmlNode xmlNode in Tools.FilterXmlNodes(xml, sNodeName)) {
				var schema = SchemaDefinition.FromXml(xmlNode);
				if (schema != null)
					ret.Schemas.Add(schema);
			}

			return ret;
		}

		/// <summary>
		/// Returns ForeignKeyDefinition objects, not columns: every foreign key whose Table and
		/// TableColumn equal the arguments exactly. For example, ("Customer", "Id") collects each
		/// key pointing at Customer.Id.
		/// </summary>
		public ArrayList FindColumns(String tableName, String columnName) {
			var items = new ArrayList();
			foreach(TableDefinition table in this.Tables.Values) {
				foreach(ForeignKeyDefinition foreignKey in table.ForeignKeys) {
					if (foreignKey.Table == tableName && foreignKey.TableColumn == columnName)
						items.Add(foreignKey);
				}
			}

			return items;
		}

		public TableDefinition FindTable(String name) {
			// The null or empty check comes first because TryGetValue throws on a null key.
			return !String.IsNullOrEmpty(name) && Tables.TryGetValue(name, out var table) ? table : null;
		}

		public TableDefinition GetTable(ObjectName name) {
			// Looks the table up by FullName, so it finds only tables whose dictionary key equals
			// that form.
			return FindTable(name.FullName);
		}

		public TableDefinition GetOrAddTable(ObjectName name) {
			if (Tables.TryGetValue(name.FullName, out var table))
				return table;

			// The new table is stored through AddTable under its own Name2.
			table = new TableDefinition(name.Name, name.Schema);
			AddTable(table);
			return table;
		}

		public void AddTable(TableDefinition table) {
			Tables.Add(table.Name2, table);
		}

		public override String GetElementName() => "Database";

		public override XmlNode ToXml(XmlDocument document) {
			XmlNode xmlNode = document.CreateElement("Database");

			VApplicationInfo.AddAttribute(xmlNode, "Name", Name2);
			VApplicationInfo.AddAttribute(xmlNode, "Server", Server);
			VApplicationInfo.AddAttribute(xmlNode, "Type", DbType);

			// An empty collection writes no wrapper element; reading it back finds no child nodes
			// and yields an empty list again.
			if (Types.Count > 0) {
				var typesNode = Tools.AppendChild(xmlNode, "Types");
				foreach(var dataType in Types)
					typesNode.AppendChild(((DataType)dataType).ToXml(document));
			}

			if (Schemas.Count > 0) {
				var schemasNode = Tools.AppendChild(xmlNode, "Schemas");
				foreach(var schema in Schemas)
					schemasNode.AppendChild(((SchemaDefinition)schema).ToXml(document));
			}

			if (Tables.Count > 0) {
				var tablesNode = Tools.AppendChild(xmlNode, "Tables");
				foreach(var val in Tables.Values)
					tablesNode.AppendChild(val.ToXml(document));
			}

			if (Views.Count > 0) {
				var viewsNode = Tools.AppendChild(xmlNode, "Views");
				foreach(var view in Views)
					viewsNode.AppendChild(((View)view).ToXml(document));
			}

			if (StoredProcedures.Count > 0) {
				var storedProceduresNode = Tools.AppendChild(xmlNode, "StoredProcedures");
				foreach(var storedProcedure in StoredProcedures)
					storedProceduresNode.AppendChild(((StoredProcedureDefinition)storedProcedure).ToXml(document));
			}

			if (Functions.Count > 0) {
				var functionsNode = Tools.AppendChild(xmlNode, "Functions");
				foreach(var function in Functions)
					functionsNode.AppendChild(((FunctionDefinition)function).ToXml(document));
			}

			return xmlNode;
		}

		public bool IsSameDatabase(Database other) {
			return this.MatchesNames(other.Name2, other.Server);
		}

		public bool IsNamed(String name) {
			// String.Equals is ordinal and case-sensitive, and two nulls count as equal.
			return String.Equals(Name2, name);
		}

		public bool MatchesNames(String name, String server) {
			// Both arrays list server first and name second, so each value is compared with its
			// counterpart.
			return Tools.Equal(new String[] { Server, Name2 }, new String[] { server, name });
		}
	}
}
