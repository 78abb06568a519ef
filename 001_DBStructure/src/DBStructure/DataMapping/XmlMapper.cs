using System.Collections;
using System.Collections.Generic;
using System.Xml;

using ColumnSchema;
using DatabaseModel;
using Databases;
using Levels;
using Metadata.Keys;
using Model.Attributes;
using Model.Classes;
using Model.Collections;
using Model.Members;
using Model.References;
using RefTableTransforms;
using Schema.Constraints2;
using Schema.Definitions;
using Schema.ForeignKeys;
using Schema.IndexColumns;
using Schema.Names;
using SchemaModel;

namespace DataMapping
{
	/// <summary>
	/// Maps the classes and members of the object model to database schema definitions and returns them as XML documents.
	/// </summary>
	public static class XmlMapper
	{
		#region Methods

		/// <summary>
		/// Returns an XML document describing the tables of the supplied class.
		/// </summary>
		/// <param name="className">The name of the class being mapped.</param>
		/// <returns>An XML document describing the tables of the supplied class.</returns>
		public static XmlDocument BuildDocument(string className)
		{
			DatabaseRegistry registry = new DatabaseRegistry();
			Database database = new Database();
			registry.Items.Add(database);
			AddForeignKeyColumn(database, ClassRepository.Instance.GetClass(className));
			return registry.ToXml();
		}

		/// <summary>
		/// Adds the table of the supplied class, its link to the base class table and the columns of its own members.
		/// </summary>
		/// <param name="database">The database receiving the definitions.</param>
		/// <param name="entityClass">The class being mapped.</param>
		public static void AddForeignKeyColumn(Database database, EntityClass entityClass)
		{
			if (entityClass.IsPersistent)
			{
				AttributeMember keyAttribute;
				TableDefinition table;
				ColumnDefinition keyColumn;
				if (entityClass.BaseClass != null && !ObjectName.IsNullOrEmpty(entityClass.Mapping.TableName) && entityClass.Mapping.TableName.FullName != entityClass.BaseClass.Mapping.TableName.FullName)
				{
					keyAttribute = entityClass.KeyAttribute;
					table = database.GetOrAddTable(entityClass.Mapping.TableName);
					if (table.FindColumn(keyAttribute.Mapping.ColumnName) == null)
					{
						keyColumn = new ColumnDefinition(keyAttribute.Mapping.ColumnName, keyAttribute.DataType, false, null, false);
						SetColumnSize(keyColumn, keyAttribute);
						AddPrimaryKeyColumn(table, keyColumn);
						table.Columns.Add(keyColumn);
						table.ForeignKeys.Add(new ForeignKeyDefinition(
							ConstraintNames.ForeignKey(entityClass.BaseClass.Mapping.TableName.Name, entityClass.Mapping.TableName.Name, keyAttribute.Mapping.ColumnName),
							entityClass.BaseClass.Mapping.TableName.Name,
							entityClass.BaseClass.Mapping.TableName.Schema,
							keyAttribute.Mapping.ColumnName,
							keyAttribute.Mapping.ColumnName,
							false));
					}
				}

				foreach (Member member in entityClass.Members)
				{
					if (entityClass.BaseClass == null || !entityClass.BaseClass.Members.Contains(member.Name))
					{
						AddFieldColumn(database, member, Level.Lowest);
					}
				}

				if (ClassRepository.Instance.Hierarchy.GetSubclasses(entityClass).Count > 0 && entityClass.KeyAttribute.Mapping.TableName.FullName == entityClass.Mapping.TableName.FullName)
				{
					TableDefinition classTable = database.GetOrAddTable(entityClass.Mapping.TableName);
					if (classTable.FindColumn("type_") == null)
					{
						ColumnDefinition typeColumn = new ColumnDefinition("type_", "int", false, null, false);
						classTable.Columns.Add(typeColumn);
						classTable.ForeignKeys.Add(new ForeignKeyDefinition(
							ConstraintNames.ForeignKey("T_ENTITIES", entityClass.Mapping.TableName.Name, "type_"),
							"T_ENTITIES",
							"VCLib",
							"EntityID",
							"type_",
							false));
					}
				}
			}
		}

		/// <summary>
		/// Returns an XML document describing the schema change of a single member.
		/// </summary>
		/// <param name="className">The name of the class holding the member.</param>
		/// <param name="memberName">The name of the member.</param>
		/// <param name="level">The kind of change being described.</param>
		/// <returns>An XML document describing the schema change of the member.</returns>
		public static XmlDocument BuildRowDocument(string className, string memberName, Level level)
		{
			DatabaseRegistry registry = new DatabaseRegistry();
			Database database = new Database(string.Empty);
			registry.Items.Add(database);
			AddFieldColumn(database, ClassRepository.Instance.GetClass(className).Members[memberName], level);
			return registry.ToXml();
		}

		/// <summary>
		/// Returns an XML document describing the schema changes of several members of a class.
		/// </summary>
		/// <param name="className">The name of the class holding the members.</param>
		/// <param name="memberNames">The names of the members.</param>
		/// <param name="level">The kind of change being described.</param>
		/// <returns>An XML document describing the schema changes of the members.</returns>
		public static XmlDocument BuildListDocument(string className, IEnumerable<string> memberNames, Level level)
		{
			DatabaseRegistry registry = new DatabaseRegistry();
			Database database = new Database(string.Empty);
			registry.Items.Add(database);
			foreach (string memberName in memberNames)
			{
				AddFieldColumn(database, ClassRepository.Instance.GetClass(className).Members[memberName], level);
			}
			return registry.ToXml();
		}

		/// <summary>
		/// Adds the column, keys and constraints of a member to the database at the supplied level.
		/// </summary>
		/// <param name="database">The database receiving the definitions.</param>
		/// <param name="member">The member being mapped.</param>
		/// <param name="level">The kind of change being described.</param>
		public static void AddFieldColumn(Database database, Member member, Level level)
		{
			if (member.IsStatic)
			{
				return;
			}

			if (member.IsPersistent && !member.IsCalculated && !member.IsVirtual && !member.Mapping.IsExcluded && !ObjectName.IsNullOrEmpty(member.Mapping.TableName))
			{
				TableDefinition table = database.GetOrAddTable(member.Mapping.TableName);
				bool columnExists = table.FindColumn(member.Mapping.ColumnName) != null;

				if (member.IsAttribute && !columnExists)
				{
					AttributeMember attribute = (AttributeMember)member;
					if (member.Mapping.RefTableName != null)
					{
						if (level == Level.Lowest || level == Level.Low || level == Level.Medium)
						{
							TableDefinition refTable = database.GetTable(member.Mapping.RefTableName);
							ColumnDefinition valueColumn = new ColumnDefinition("Value", attribute.DataType, false, null, false);
							SetColumnSize(valueColumn, attribute);
							ColumnDefinition column;
							if (refTable == null)
							{
								refTable = database.GetOrAddTable(member.Mapping.RefTableName);
								ColumnDefinition idColumn = new ColumnDefinition("Id", "int", false, null, true);
								refTable.Columns.Add(idColumn);
								refTable.Columns.Add(valueColumn);
								AddPrimaryKeyColumn(refTable, idColumn);
							}
							column = new ColumnDefinition(member.Mapping.ColumnName, "int", !member.IsRequired, null, false);
							if (level == Level.Lowest)
							{
								table.Columns.Add(column);
							}
							else if (level == Level.Low)
							{
								table.AddColumns.Add(column);
							}
							else if (level == Level.Medium)
							{
								ConvertToRefTableOperation operation = new ConvertToRefTableOperation();
								operation.Name2 = refTable.Name;
								operation.Column = column;
								table.ConvertsToRefTables.Add(operation);
							}
							table.ForeignKeys.Add(new ForeignKeyDefinition(
								ConstraintNames.ForeignKey(refTable.Name, table.Name, column.Name2),
								refTable.Name,
								refTable.Schema,
								"Id",
								column.Name2,
								false));
							return;
						}
					}
					else
					{
						ColumnDefinition column = new ColumnDefinition(member.Mapping.ColumnName, attribute.DataType, !member.IsRequired, null, level, attribute.IsUnique);
						SetColumnSize(column, attribute);
						if (member.IsKey)
						{
							column.IsNullable = false;
							AddPrimaryKeyColumn(table, column);
						}
						if (attribute.DefaultValue != null)
						{
							column.Default = new DefaultConstraint(ConstraintNames.Default(table.Name, column.Name2), attribute.DefaultValue.ToString());
						}
						if (level == Level.Lowest)
						{
							table.Columns.Add(column);
							return;
						}
						if (level == Level.Low)
						{
							table.AddColumns.Add(column);
							return;
						}
						if (level == Level.High)
						{
							table.AlterColumns.Add(column);
							return;
						}
						if (level == Level.Highest)
						{
							table.DropColumns.Add(column);
							return;
						}
					}
				}
				else if (member.IsReference)
				{
					if (level == Level.Lowest || level == Level.Low || level == Level.Medium || level == Level.Highest)
					{
						ReferenceMember reference = (ReferenceMember)member;
						AttributeMember targetKey = reference.ReferencedClass.KeyAttribute;
						ObjectName targetTableName = reference.ReferencedClass.Mapping.TableName;
						if (!columnExists)
						{
							ColumnDefinition column = new ColumnDefinition(member.Mapping.ColumnName, targetKey.DataType, !member.IsRequired, null, level, false);
							SetColumnSize(column, targetKey);
							if (level == Level.Lowest)
							{
								table.Columns.Add(column);
							}
							else if (level == Level.Low)
							{
								table.AddColumns.Add(column);
							}
							else if (level == Level.Highest)
							{
								table.DropColumns.Add(column);
							}
						}
						if (level == Level.Highest)
						{
							if (!ObjectName.IsNullOrEmpty(targetTableName) && table.FindDropForeignKey(targetTableName.Name, targetKey.Mapping.ColumnName, reference.Mapping.ColumnName) == null)
							{
								table.DropForeignKeys.Add(new ForeignKeyDefinition(
									ConstraintNames.ForeignKey(targetTableName.Name, reference.Mapping.TableName.Name, reference.Mapping.ColumnName),
									targetTableName.Name,
									targetTableName.Schema,
									targetKey.Mapping.ColumnName,
									reference.Mapping.ColumnName,
									true));
							}
						}
						else if (!ObjectName.IsNullOrEmpty(targetTableName) && table.FindForeignKey(targetTableName.Name, targetKey.Mapping.ColumnName, reference.Mapping.ColumnName) == null)
						{
							table.ForeignKeys.Add(new ForeignKeyDefinition(
								ConstraintNames.ForeignKey(targetTableName.Name, reference.Mapping.TableName.Name, reference.Mapping.ColumnName),
								targetTableName.Name,
								targetTableName.Schema,
								targetKey.Mapping.ColumnName,
								reference.Mapping.ColumnName,
								false));
						}
						if (level == Level.Lowest)
						{
							foreach (Member targetMember in reference.ReferencedClass.Members.Values)
							{
								if (targetMember.IsCollection && ((CollectionMember)targetMember).InverseReference.Name == reference.Name && ((CollectionMember)targetMember).ReferencedClass.FullName == reference.DeclaringClass.FullName)
								{
									AddUniqueConstraint(table, reference.Mapping.ColumnName, reference.DeclaringClass.KeyAttribute.Mapping.ColumnName, !member.IsRequired);
									return;
								}
							}
						}
					}
				}
				else if (member.IsEnum && !columnExists)
				{
					ColumnDefinition column = new ColumnDefinition(member.Mapping.ColumnName, "int", !member.IsRequired, null, level, false);
					if (level == Level.Lowest)
					{
						table.Columns.Add(column);
						return;
					}
					if (level == Level.Low)
					{
						table.AddColumns.Add(column);
						return;
					}
					if (level == Level.Highest)
					{
						table.DropColumns.Add(column);
						return;
					}
				}
			}
			else if (member.IsCollection && level == Level.Low)
			{
				CollectionMember collection = member as CollectionMember;
				if (collection != null)
				{
					AddUniqueConstraint(
						database.GetOrAddTable(collection.InverseReference.Mapping.TableName),
						collection.InverseReference.Mapping.ColumnName,
						collection.InverseReference.DeclaringClass.KeyAttribute.Mapping.ColumnName,
						!collection.InverseReference.IsRequired);
				}
			}
		}

		/// <summary>
		/// Sets the length, or the precision and scale, of a column from its attribute, using defaults where none is given.
		/// </summary>
		/// <param name="column">The column being sized.</param>
		/// <param name="attribute">The attribute supplying the size.</param>
		private static void SetColumnSize(ColumnDefinition column, AttributeMember attribute)
		{
			if (attribute.DataType == "varchar" || attribute.DataType == "string" || attribute.DataType == "char")
			{
				column.Length = attribute.Length == -1 ? "255" : attribute.Length.ToString();
				return;
			}
			if (attribute.DataType == "decimal" || attribute.DataType == "float")
			{
				column.Precision = attribute.Precision == -1 ? "31" : attribute.Precision.ToString();
				column.Scale = attribute.Scale == -1 ? "10" : attribute.Scale.ToString();
			}
		}

		/// <summary>
		/// Makes the supplied column the single column of the table's primary key.
		/// </summary>
		/// <param name="table">The table owning the primary key.</param>
		/// <param name="column">The key column.</param>
		private static void AddPrimaryKeyColumn(TableDefinition table, ColumnDefinition column)
		{
			if (table.PrimaryKey == null)
			{
				table.PrimaryKey = new PrimaryKeyDefinition();
				table.PrimaryKey.IsClustered = 1;
			}
			if (table.PrimaryKey.Columns.Count != 1 || ((IndexColumnDefinition)table.PrimaryKey.Columns[0]).Name2 != column.Name2)
			{
				table.PrimaryKey.Name2 = ConstraintNames.PrimaryKey(table.Name);
				table.PrimaryKey.Columns = new ArrayList(1);
				IndexColumnDefinition indexColumn = new IndexColumnDefinition();
				indexColumn.Name2 = column.Name2;
				table.PrimaryKey.Columns.Add(indexColumn);
			}
		}

		/// <summary>
		/// Adds a unique constraint on the supplied column unless the table already has an equal one.
		/// </summary>
		/// <param name="table">The table receiving the constraint.</param>
		/// <param name="columnName">The constrained column.</param>
		/// <param name="keyColumnName">The key column recorded with the constraint.</param>
		/// <param name="isColumnNullable">Whether the constrained column allows nulls.</param>
		private static void AddUniqueConstraint(TableDefinition table, string columnName, string keyColumnName, bool isColumnNullable)
		{
			UniqueConstraint constraint = new UniqueConstraint();
			IndexColumnDefinition indexColumn = new IndexColumnDefinition();
			indexColumn.Name2 = columnName;
			constraint.Columns.Add(indexColumn);
			constraint.Name2 = ConstraintNames.Unique(table.Name, columnName);
			constraint.KeyColumn = keyColumnName;
			constraint.IsColumnNullable = isColumnNullable;
			if (table.FindUniqueConstraint(constraint) == null)
			{
				table.UniqueConstraints.Add(constraint);
			}
		}

		#endregion
	}
}
