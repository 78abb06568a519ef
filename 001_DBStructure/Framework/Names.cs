using Metadata.Keys;
using Schema.Constraints2;
using Schema.Definitions;
using Schema.ForeignKeys;

namespace Schema.Names
{
    /// <summary>
    /// A schema-qualified database object name: Schema.Name.
    /// </summary>
    public class ObjectName
    {
        public string Schema;
        public string Name;

        public ObjectName(string schema, string name)
        {
            Schema = schema;
            Name = name;
        }

        public string FullName => Schema + "." + Name;

        public static bool IsNullOrEmpty(ObjectName name) => name == null || string.IsNullOrEmpty(name.Name);
    }

    public static class ConstraintNames
    {
        public static string ForeignKey(string tableName, string tableColumn, string columnName) => ForeignKeyDefinition.BuildForeignKeyName(tableName, tableColumn, columnName);
        public static string Default(string tableName, string columnName) => DefaultConstraint.BuildConstraintName(tableName, columnName);
        public static string PrimaryKey(string tableName) => PrimaryKeyDefinition.MakeKeyName(tableName);
        public static string Unique(string tableName, string columnName) => UniqueConstraint.BuildConstraintName(tableName, columnName);
    }
}
