using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using Npgsql;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>The server's settings, from its configuration file.</summary>
    public static partial class ServerSettings
    {
        /// <summary>The connection string named "Database".</summary>
        public static string ConnectionString => ConfigurationManager.ConnectionStrings["Database"].ConnectionString;
        /// <summary>The port of the process endpoint on 127.0.0.1 (appSettings "ServerPort").</summary>
        public static int Port => int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
        /// <summary>The folder of the database scripts (appSettings "DatabaseFolder", from the program's folder).</summary>
        public static string DatabaseFolder => Path.Combine(AppContext.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFolder"]);
    }

    /// <summary>The connection and transaction of the process being run; a process run inside another shares its session.</summary>
    public sealed class DbSession : IDisposable
    {
        private static readonly AsyncLocal<DbSession> current = new AsyncLocal<DbSession>();
        private readonly bool owner;

        private DbSession(NpgsqlConnection connection, bool owner)
        {
            Connection = connection;
            this.owner = owner;
        }

        public static DbSession Current => current.Value;
        public NpgsqlConnection Connection { get; }
        public NpgsqlTransaction Transaction { get; private set; }

        public static DbSession Open()
        {
            if (current.Value != null)
                return new DbSession(current.Value.Connection, false);
            NpgsqlConnection c = new NpgsqlConnection(ServerSettings.ConnectionString);
            c.Open();
            DbSession s = new DbSession(c, true) { Transaction = c.BeginTransaction() };
            return current.Value = s;
        }

        public void Commit()
        {
            if (!owner)
                return;
            Transaction.Commit();
            Transaction = null;
        }

        /// <summary>A command of the session; the arguments are its parameters @p0, @p1, ...</summary>
        public NpgsqlCommand Command(string sql, params object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Connection, current.Value.Transaction);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public void Dispose()
        {
            if (!owner)
                return;
            Transaction?.Dispose();
            Connection.Dispose();
            current.Value = null;
        }
    }

    /// <summary>
    /// Entities in PostgreSQL: DataName "SCHEMA.TABLE" is table "SCHEMA"."TABLE", a field key a column (a link holds the
    /// key); a child collection is the rows of the child table linking back.
    /// </summary>
    public static class EntityStore
    {
        public static string Quote(string name) => "\"" + name + "\"";
        public static string TableOf(ObjectDefinition d) => Quote(d.Schema) + "." + Quote(d.Table);
        public static IEnumerable<FieldDefinition> Columns(ObjectDefinition d) => d.Fields.Where(f => !f.IsCollection);

        /// <summary>The stored record of the key with its links and child collections, or null.</summary>
        public static DataRecord Load(ObjectDefinition d, object key)
        {
            DataRecord r = Query(d, new Dictionary<string, object> { [d.KeyField.Name] = key }, null, 0).FirstOrDefault();
            if (r == null)
                return null;
            LoadChildren(r);
            // a link to one of the record's own child rows is that row (read with its links)
            foreach (AttachmentCollection c in r.Fields.OfType<AttachmentCollection>())
                foreach (DataRecord child in c)
                    foreach (LinkField link in r.Fields.OfType<LinkField>())
                        if (link.Value is DataRecord target && target != child && Equals(target.Key, child.Key))
                        {
                            link.Value = child;
                            link.AcceptChanges();
                        }
            return r;
        }

        /// <summary>The records whose fields equal the values given (all of them), with their links.</summary>
        public static List<DataRecord> Query(ObjectDefinition d, IDictionary<string, object> condition, string order, int top)
        {
            List<FieldDefinition> columns = Columns(d).ToList();
            List<object> args = new List<object>();
            string where = string.Join(" AND ", condition.Select(c =>
            {
                object v = ToDb(d.Fields.First(f => f.Name.Equals(c.Key, StringComparison.OrdinalIgnoreCase)), c.Value);
                if (v == null)
                    return Quote(c.Key) + " IS NULL";
                args.Add(v);
                return Quote(c.Key) + " = @p" + (args.Count - 1);
            }));
            string sql = "SELECT " + string.Join(", ", columns.Select(c => Quote(c.Name))) + " FROM " + TableOf(d)
                + (where.Length > 0 ? " WHERE " + where : "") + (order != null ? " ORDER BY " + Quote(order) : "") + (top > 0 ? " LIMIT " + top : "");
            List<DataRecord> result = new List<DataRecord>();
            using (NpgsqlCommand cmd = DbSession.Current.Command(sql, args.ToArray()))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    result.Add(Fill(d.CreateRecord(SessionContext.Current, null), columns, reader));
            foreach (DataRecord r in result)
                foreach (LinkField link in r.Fields.OfType<LinkField>().Where(l => (l.Value as DataRecord)?.Key != null && Registered(l.TargetType) != null))
                    LoadLinked(link);
            return result;
        }

        /// <summary>Inserts a new record, updates a stored one; new or changed linked records are saved first, the child collections after.</summary>
        public static void Save(DataRecord r) => Save(r, new HashSet<DataRecord>());

        /// <summary>Deletes the record and the rows of its child collections.</summary>
        public static void Delete(DataRecord r)
        {
            foreach (AttachmentCollection c in r.Fields.OfType<AttachmentCollection>())
                foreach (DataRecord x in ChildRows(r, c.Name, out _))
                    Delete(x);
            Execute("DELETE FROM " + TableOf(r.Definition) + " WHERE " + Quote(r.Definition.KeyField.Name) + " = @p0", r.Key);
        }

        private static void Save(DataRecord r, HashSet<DataRecord> saved)
        {
            if (!saved.Add(r))
                return;
            ObjectDefinition d = r.Definition;
            if (d.KeyField == null || Registered(d.Type) == null)
                throw new InvalidOperationException("Нельзя сохранить запись " + r.DataName + ": у неё нет ключа или она не зарегистрирована");
            foreach (LinkField link in r.Fields.OfType<LinkField>())
                if (link.Value is DataRecord target && target.IsChanged && target.Definition.KeyField != null && Registered(target.GetType()) != null)
                    Save(target, saved);
            if (r.IsChanged)
            {
                List<FieldDefinition> columns = Columns(d).ToList();
                object[] values = columns.Select(c => ToDb(c, r.Fields[c.Name].Value)).ToArray();
                if (r.IsNew)
                    Execute("INSERT INTO " + TableOf(d) + " (" + string.Join(", ", columns.Select(c => Quote(c.Name))) + ") VALUES ("
                        + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", values);
                else
                    Execute("UPDATE " + TableOf(d) + " SET " + string.Join(", ", columns.Select((c, i) => Quote(c.Name) + " = @p" + i))
                        + " WHERE " + Quote(d.KeyField.Name) + " = @p" + columns.Count, values.Concat(new[] { r.Key }).ToArray());
            }
            foreach (AttachmentCollection c in r.Fields.OfType<AttachmentCollection>())
            {
                foreach (DataRecord child in c.Removed.Where(x => !x.IsNew))
                    Delete(child);
                foreach (DataRecord child in c)
                {
                    LinkField back = child.Fields.OfType<LinkField>().Any(l => l.Value == r) ? null : child.Fields.OfType<LinkField>().FirstOrDefault(l => l.TargetType.IsInstanceOfType(r) && l.Value == null);
                    if (back != null)
                        back.Value = r;
                    Save(child, saved);
                }
            }
            r.AcceptChanges();
        }

        private static void Execute(string sql, params object[] args)
        {
            using (NpgsqlCommand cmd = DbSession.Current.Command(sql, args))
                cmd.ExecuteNonQuery();
        }

        private static DataRecord Fill(DataRecord r, List<FieldDefinition> columns, NpgsqlDataReader reader)
        {
            for (int i = 0; i < columns.Count; i++)
                r.Fields[columns[i].Name].Value = reader.GetValue(i);
            r.AcceptChanges();
            return r;
        }

        /// <summary>Reads the stored fields of a record that carries only its key; whether its table holds it.</summary>
        public static bool LoadFields(DataRecord r)
        {
            List<FieldDefinition> columns = Columns(r.Definition).ToList();
            using (NpgsqlCommand cmd = DbSession.Current.Command("SELECT " + string.Join(", ", columns.Select(c => Quote(c.Name))) + " FROM "
                + TableOf(r.Definition) + " WHERE " + Quote(r.Definition.KeyField.Name) + " = @p0", r.Key))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.Read())
                    return false;
                Fill(r, columns, reader);
                return true;
            }
        }

        /// <summary>Reads a linked record's fields: from its entity's table, else from a derived entity's, whose record takes its place.</summary>
        internal static DataRecord LoadLinked(FieldValue link)
        {
            DataRecord target = (DataRecord)link.Value;
            foreach (ObjectDefinition d in ObjectDefinition.Derived(target.Definition))
            {
                DataRecord found = d == target.Definition ? target : d.CreateRecord(target.Session, target.Key);
                if (!LoadFields(found))
                    continue;
                if (found != target)
                {
                    bool changed = link.IsChanged;
                    link.Value = found;
                    if (!changed)
                        link.AcceptChanges();
                }
                return found;
            }
            return target;
        }

        /// <summary>Fills each child collection with the rows of its child tables that link back to the record (their link: the record), each with its own child rows.</summary>
        private static void LoadChildren(DataRecord r)
        {
            foreach (AttachmentCollection c in r.Fields.OfType<AttachmentCollection>())
            {
                FieldDefinition back;
                foreach (DataRecord x in ChildRows(r, c.Name, out back))
                {
                    x.Fields[back.Name].Value = r;
                    x.Fields[back.Name].AcceptChanges();
                    LoadChildren(x);
                    c.Add(x);
                }
                c.ResetChanges();
            }
        }

        /// <summary>The stored rows of a record's child collection: those of its child tables that link back to it (none without a child table).</summary>
        public static List<DataRecord> ChildRows(DataRecord r, string collection, out FieldDefinition back)
        {
            List<DataRecord> rows = new List<DataRecord>();
            ObjectDefinition child = ObjectDefinition.ChildTable(r.Definition, collection, out back);
            if (child != null)
                foreach (ObjectDefinition table in ObjectDefinition.ChildTables(child))
                    rows.AddRange(Query(table, new Dictionary<string, object> { [back.Name] = r.Key }, null, 0));
            return rows;
        }

        /// <summary>The registered definition of an entity class, or null.</summary>
        public static ObjectDefinition Registered(Type type)
        {
            ObjectDefinition d = ObjectDefinition.Get(type);
            return d.DataName != null && ObjectDefinition.Get(d.DataName) == d ? d : null;
        }

        /// <summary>The value of a field as its column holds it: a link's key; a value of an untyped field as text.</summary>
        public static object ToDb(FieldDefinition d, object value)
        {
            if (value == null)
                return null;
            if (d.IsLink)
                return value is DataRecord r ? r.Key : value is Guid ? value : Guid.Parse(value.ToString());
            FieldValue f = d.CreateField();
            f.Value = value;
            return d.ValueType == typeof(object) ? Convert.ToString(f.Value is DataRecord x ? x.Key : f.Value, System.Globalization.CultureInfo.InvariantCulture) : f.Value;
        }
    }
}
