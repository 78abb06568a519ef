/*
 * Keeps a list of Database objects and answers queries across all of them: it gathers the names of
 * views, stored procedures, functions and types, the table keys, a merged table dictionary, and
 * the first database or table that matches a name. Each query walks Items in list order, and a
 * gathering query returns null, not an empty list, when it finds nothing. The registry is written
 * out as an XML document whose root is "Databases" with one child per database. It is read back by
 * turning each "Database" child of the root into a Database through Database.FromXmlNode.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using DatabaseModel;
using Metadata.Procedures;
using Schema.ColumnTypes;
using Schema.Functions;
using Schema.Views;

namespace Databases
{
	public class DatabaseRegistry
	{
		#region Properties

		/// <summary>
		/// Untyped list: every loop casts each element to Database, so any other object here throws
		/// InvalidCastException.
		/// </summary>
		public ArrayList Items = new ArrayList();

		#endregion

		#region Constructors

		public DatabaseRegistry()
		{
		}

		#endregion

		#region Methods

		#region Queries Only

		public ArrayList GetIndexNames()
		{
			// Callers must check for null: it comes back both when there are no databases and, at
			// the end, when no view has a name.
			if (Items.Count < 1) return null;

			ArrayList al = new ArrayList();

			foreach (Database d in Items)
			{
				foreach (View v in d.Views)
				{
					// Views with a null or empty Name2 are skipped, and names repeated across
					// databases are kept.
					if (v.Name2 != null && v.Name2.Length > 0)
					{
						al.Add(v.Name2);
					}
				}
			}

			if (al.Count < 1) { return null; }

			return al;
		}

		public ArrayList GetTableNames()
		{
			if (Items.Count < 1) return null;

			ArrayList al = new ArrayList();

			foreach (Database d in Items)
			{
				foreach (StoredProcedureDefinition s in d.StoredProcedures)
				{
					if (s.Name2 != null && s.Name2.Length > 0)
					{
						al.Add(s.Name2);
					}
				}
			}

			if (al.Count < 1) { return null; }
			return al;
		}
		#endregion

		public ArrayList GetKeyNames()
		{
			if (Items.Count < 1) return null;

			ArrayList al = new ArrayList();

			foreach (Database d in Items)
			{
				// Keys are added unfiltered, so a table key present in two databases appears
				// twice.
				foreach (string key in d.Tables.Keys)
				{
					al.Add(key);
				}
			}

			if (al.Count < 1) { return null; }

			return al;
		}

		public ArrayList GetValueNames()
		{
			if (Items.Count < 1) return null;

			ArrayList al = new ArrayList();

			foreach (Database d in Items)
			{
				foreach (FunctionDefinition f in d.Functions)
				{
					if (f.Name2 != null && f.Name2.Length > 0)
					{
						al.Add(f.Name2);
					}
				}
			}

			if (al.Count < 1) { return null; }
			return al;
		}

		public Dictionary<string, SchemaModel.TableDefinition> GetSettings()
		{
			if (Items.Count < 1) return null;

			Dictionary<string, SchemaModel.TableDefinition> al = new Dictionary<string, SchemaModel.TableDefinition>();

			foreach (Database d in Items)
			{
				foreach (KeyValuePair<string, SchemaModel.TableDefinition> kvp in d.Tables)
				{
					// The indexer overwrites, so for a key shared by several databases the value
					// from the last one in Items wins.
					al[kvp.Key] = kvp.Value;
				}
			}

			if (al.Count == 0) { return null; }

			return al;
		}

		public ArrayList GetColumnNames()
		{
			if (Items.Count < 1) return null;

			ArrayList al = new ArrayList();

			foreach (Database d in Items)
			{
				foreach (DataType dt in d.Types)
				{
					if (dt.Name2 != null && dt.Name2.Length > 0)
					{
						al.Add(dt.Name2);
					}
				}
			}

			if (al.Count < 1) { return null; }

			return al;
		}

		public Database FindDatabase(string str)
		{
			// A null or empty name returns null without scanning, and the first match in Items
			// order wins.
			if (!string.IsNullOrEmpty(str))
			{
				foreach (Database t in Items)
				{
					if (t.IsNamed(str))
					{
						return t;
					}
				}
			}
			return null;
		}

		public Database FindDatabaseByAttribute(string name, string db)
		{
			if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(db))
			{
				foreach (Database d in Items)
				{
					if (d.MatchesNames(name, db))
					{
						return d;
					}
				}
			}
			return null;
		}

		public SchemaModel.TableDefinition FindSetting(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				foreach (Database d in Items)
				{
					// Databases are searched in order and the first non-null FindTable result is
					// returned.
					SchemaModel.TableDefinition t = d.FindTable(name);
					if (t != null)
					{
						return t;
					}
				}
			}
			return null;
		}

		#region Output
		public XmlDocument ToXml()
		{
			XmlDocument xDoc = new XmlDocument();

			xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));


			XmlNode xDatabases = xDoc.AppendChild(xDoc.CreateElement("Databases"));

			foreach (Database d in Items)
			{
				xDatabases.AppendChild(d.ToXml(xDoc));
			}
			return xDoc;
		}

		public void WriteXml(XmlWriter writer)
		{
			// Builds a fresh document on each call and then saves it to the caller's writer.
			ToXml().Save(writer);
		}
		#endregion

		#region Input
		public static DatabaseRegistry LoadFromFile(string path)
		{
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(path);
				// With no resolver, external resources such as DTDs referenced by the file are not
				// fetched.
				reader.XmlResolver = null;
				DatabaseRegistry c = LoadFromReader(reader);
				return c;
			}
			finally
			{
				reader.Close();
			}
		}
		
		public static DatabaseRegistry LoadFromReader(XmlReader reader)
		{
			DatabaseRegistry coll = new DatabaseRegistry();

			XmlDocument tmp = new XmlDocument();
			tmp.Load(reader);

			// Matches only direct children of the root named "Database", so a root without such
			// children yields an empty registry rather than null.
			IEnumerator x = tmp.DocumentElement.SelectNodes("Database").GetEnumerator();

			while (x.MoveNext())
			{
				Database d = Database.FromXmlNode((XmlNode)x.Current);
				// Nodes that FromXmlNode turns into null are dropped.
				if (d != null)
				{
					coll.Items.Add(d);
				}

			}
			return coll;
		}
	   
		#endregion
		#endregion


	}
}
