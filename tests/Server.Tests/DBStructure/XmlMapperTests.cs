using System.Xml;
using DataMapping;
using Levels;
using Model.Attributes;
using Model.Classes;
using Model.Collections;
using Model.Members;
using Model.References;
using Schema.Names;
using Xunit;

namespace Server.Tests.DBStructure
{
    /// <summary>
    /// Builds structure documents from class metadata.
    /// </summary>
    public class XmlMapperTests
    {
        // Unit 1..n Actor (Parent / Actors); Person is an Actor with its own table.
        public XmlMapperTests()
        {
            // Classes go into the shared ClassRepository.Instance by full name. The indexer
            // overwrites, so xUnit running this constructor before each test replaces entries
            // instead of adding more.
            EntityClass unit = Class("Org.Unit", "UNIT", null);
            EntityClass actor = Class("Org.Actor", "ACTOR", null);
            EntityClass person = Class("Org.Person", "PERSON", actor);
            Add(unit, Attribute("Id", "ID", "int", required: true), key: true);
            Add(actor, Attribute("Id", "ID", "int", required: true), key: true);
            Add(actor, Attribute("Name", "NAME", "varchar", required: true));
            AttributeMember rate = Attribute("Rate", "RATE", "decimal", required: true);
            // A default value yields the DF_ACTOR_RATE default constraint with Value 0 in the
            // expected tables.
            rate.DefaultValue = 0;
            Add(actor, rate);
            AttributeMember status = Attribute("Status", "STATUS_ID", "varchar");
            // With a reference table name, STATUS_ID is written as int, and a STATUS table with an
            // identity Id and a Value column is generated.
            status.Mapping.RefTableName = new ObjectName("ORG", "STATUS");
            Add(actor, status);
            // An enum member becomes a nullable int column, KIND.
            Add(actor, new Member { Name = "Kind", IsEnum = true });
            ReferenceMember parent = new ReferenceMember { Name = "Parent", ReferencedClass = unit };
            Add(actor, parent);
            // The excluded collection adds no column to UNIT. Its row document gives the
            // UQ_ACTOR_PARENT_ID unique constraint on ACTOR instead.
            Add(unit, new CollectionMember { Name = "Actors", InverseReference = parent, ReferencedClass = actor, Mapping = { IsExcluded = true } });
            // These members are added without Add, so they keep ACTOR as their declaring class and
            // table. PERSON must therefore leave them out and keep only ID and BIRTH_DATE.
            foreach (Member member in actor.Members)
                person.Members.Add(member);
            // The same key instance gives PERSON its ID column and the FK_ACTOR_PERSON_ID foreign
            // key to ACTOR.ID.
            person.KeyAttribute = actor.KeyAttribute;
            Add(person, Attribute("BirthDate", "BIRTH_DATE", "date"));
        }

        static EntityClass Class(string fullName, string table, EntityClass baseClass)
        {
            EntityClass entityClass = new EntityClass { FullName = fullName, BaseClass = baseClass, Mapping = { TableName = new ObjectName("ORG", table) } };
            ClassRepository.Instance.Classes[fullName] = entityClass;
            return entityClass;
        }

        static AttributeMember Attribute(string name, string column, string type, bool required = false) =>
            new AttributeMember { Name = name, DataType = type, IsRequired = required, Mapping = { ColumnName = column } };

        static void Add(EntityClass owner, Member member, bool key = false)
        {
            member.DeclaringClass = owner;
            member.Mapping.TableName = owner.Mapping.TableName;
            // An explicit column name is kept. Otherwise it is the upper-case name plus "_ID" for
            // references, so Parent becomes PARENT_ID and Kind becomes KIND.
            member.Mapping.ColumnName = member.Mapping.ColumnName ?? member.Name.ToUpper() + (member.IsReference ? "_ID" : "");
            member.IsKey = key;
            // The cast throws InvalidCastException when a key member is not an AttributeMember.
            if (key)
                owner.KeyAttribute = (AttributeMember)member;
            owner.Members.Add(member);
        }

        /// <summary>
        /// SelectSingleNode returns null for a missing table, so OuterXml throws and the test fails
        /// before comparing.
        /// </summary>
        static string Table(XmlDocument document, string name) =>
            document.SelectSingleNode("Databases/Database/Tables/Table[@Name='" + name + "']").OuterXml;

        [Fact]
        public void BuildDocumentMapsAClassWithItsKeysReferencesAndHierarchy()
        {
            // Only the root class ACTOR gets the type_ column and its foreign key to
            // VCLib.T_ENTITIES. Varchar defaults to length 255 and decimal to precision 31, scale
            // 10.
            XmlDocument document = XmlMapper.BuildDocument("Org.Actor");

            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><Columns>" +
                "<Column Name=\"ID\" Type=\"int\" IsNullable=\"0\" />" +
                "<Column Name=\"NAME\" Type=\"varchar\" Length=\"255\" IsNullable=\"0\" />" +
                "<Column Name=\"RATE\" Type=\"decimal\" Precision=\"31\" Scale=\"10\" IsNullable=\"0\"><DefaultConstraint Name=\"DF_ACTOR_RATE\"><Value>0</Value></DefaultConstraint></Column>" +
                "<Column Name=\"STATUS_ID\" Type=\"int\" IsNullable=\"1\" />" +
                "<Column Name=\"KIND\" Type=\"int\" IsNullable=\"1\" />" +
                "<Column Name=\"PARENT_ID\" Type=\"int\" IsNullable=\"1\" />" +
                "<Column Name=\"type_\" Type=\"int\" IsNullable=\"0\" /></Columns>" +
                "<PrimaryKey Name=\"PK_ACTOR\" Clustered=\"1\"><Column Name=\"ID\" SeqNumber=\"0\" /></PrimaryKey>" +
                "<ForeignKeys><ForeignKey Name=\"FK_STATUS_ACTOR_STATUS_ID\" Column=\"STATUS_ID\" Table=\"STATUS\" TableSchema=\"ORG\" TableColumn=\"Id\" CascadeDelete=\"0\" CascadeUpdate=\"0\" />" +
                "<ForeignKey Name=\"FK_UNIT_ACTOR_PARENT_ID\" Column=\"PARENT_ID\" Table=\"UNIT\" TableSchema=\"ORG\" TableColumn=\"ID\" CascadeDelete=\"0\" CascadeUpdate=\"0\" />" +
                "<ForeignKey Name=\"FK_T_ENTITIES_ACTOR_type_\" Column=\"type_\" Table=\"T_ENTITIES\" TableSchema=\"VCLib\" TableColumn=\"EntityID\" CascadeDelete=\"0\" CascadeUpdate=\"0\" /></ForeignKeys>" +
                "<UniqueConstraints><UniqueConstraint Name=\"UQ_ACTOR_PARENT_ID\" KeyColumn=\"ID\" IsColumnNullable=\"1\"><Column Name=\"PARENT_ID\" SeqNumber=\"0\" /></UniqueConstraint></UniqueConstraints></Table>",
                Table(document, "ACTOR"));
            Assert.Equal("<Table Name=\"STATUS\" Schema=\"ORG\"><Columns>" +
                "<Column Name=\"Id\" Type=\"int\" IsNullable=\"0\" Identity=\"1\" /><Column Name=\"Value\" Type=\"varchar\" Length=\"255\" IsNullable=\"0\" /></Columns>" +
                "<PrimaryKey Name=\"PK_STATUS\" Clustered=\"1\"><Column Name=\"Id\" SeqNumber=\"0\" /></PrimaryKey></Table>",
                Table(document, "STATUS"));
        }

        [Fact]
        public void BuildDocumentLinksASubclassTableToItsBaseTable()
        {
            // Only the PERSON table is emitted, with no type_ column; ACTOR is not repeated.
            XmlDocument document = XmlMapper.BuildDocument("Org.Person");

            Assert.Equal("<Table Name=\"PERSON\" Schema=\"ORG\"><Columns>" +
                "<Column Name=\"ID\" Type=\"int\" IsNullable=\"0\" /><Column Name=\"BIRTH_DATE\" Type=\"date\" IsNullable=\"1\" /></Columns>" +
                "<PrimaryKey Name=\"PK_PERSON\" Clustered=\"1\"><Column Name=\"ID\" SeqNumber=\"0\" /></PrimaryKey>" +
                "<ForeignKeys><ForeignKey Name=\"FK_ACTOR_PERSON_ID\" Column=\"ID\" Table=\"ACTOR\" TableSchema=\"ORG\" TableColumn=\"ID\" CascadeDelete=\"0\" CascadeUpdate=\"0\" /></ForeignKeys></Table>",
                Table(document, "PERSON"));
            Assert.Single(document.SelectNodes("//Table"));
        }

        [Fact]
        public void ChangeDocumentsPutEachLevelInItsList()
        {
            // Level.Low puts new columns in AddColumns, each with a DefaultValue attribute.
            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><AddColumns>" +
                "<Column Name=\"NAME\" Type=\"varchar\" Length=\"255\" IsNullable=\"0\" DefaultValue=\"\" />" +
                "<Column Name=\"RATE\" Type=\"decimal\" Precision=\"31\" Scale=\"10\" IsNullable=\"0\" DefaultValue=\"0\"><DefaultConstraint Name=\"DF_ACTOR_RATE\"><Value>0</Value></DefaultConstraint></Column>" +
                "</AddColumns></Table>",
                Table(XmlMapper.BuildListDocument("Org.Actor", new[] { "Name", "Rate" }, Level.Low), "ACTOR"));
            // Level.High puts the column in AlterColumns, with no default.
            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><AlterColumns>" +
                "<Column Name=\"NAME\" Type=\"varchar\" Length=\"255\" IsNullable=\"0\" /></AlterColumns></Table>",
                Table(XmlMapper.BuildRowDocument("Org.Actor", "Name", Level.High), "ACTOR"));
            // Level.Highest drops the column, and for a reference it also drops its foreign key by
            // name.
            XmlDocument drop = XmlMapper.BuildRowDocument("Org.Actor", "Parent", Level.Highest);
            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><DropColumns><Column Name=\"PARENT_ID\" /></DropColumns>" +
                "<DropForeignKeys><ForeignKey Name=\"FK_UNIT_ACTOR_PARENT_ID\" /></DropForeignKeys></Table>",
                Table(drop, "ACTOR"));
            // Level.Medium converts the column to a reference table and adds the foreign key to
            // that table.
            XmlDocument convert = XmlMapper.BuildRowDocument("Org.Actor", "Status", Level.Medium);
            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><ConvertsToRefTable><ConvertToRefTable Name=\"STATUS\">" +
                "<Column Name=\"STATUS_ID\" Type=\"int\" IsNullable=\"1\" /></ConvertToRefTable></ConvertsToRefTable>" +
                "<ForeignKeys><ForeignKey Name=\"FK_STATUS_ACTOR_STATUS_ID\" Column=\"STATUS_ID\" Table=\"STATUS\" TableSchema=\"ORG\" TableColumn=\"Id\" CascadeDelete=\"0\" CascadeUpdate=\"0\" /></ForeignKeys></Table>",
                Table(convert, "ACTOR"));
            Assert.Equal("<Table Name=\"ACTOR\" Schema=\"ORG\"><UniqueConstraints><UniqueConstraint Name=\"UQ_ACTOR_PARENT_ID\" KeyColumn=\"ID\" IsColumnNullable=\"1\">" +
                "<Column Name=\"PARENT_ID\" SeqNumber=\"0\" /></UniqueConstraint></UniqueConstraints></Table>",
                Table(XmlMapper.BuildRowDocument("Org.Unit", "Actors", Level.Low), "ACTOR"));
            // A change document must survive a registry load and save with the same text.
            Assert.Equal(convert.DocumentElement.OuterXml, Databases.DatabaseRegistry.LoadFromReader(new XmlNodeReader(convert)).ToXml().DocumentElement.OuterXml);
            // DropForeignKeys entries must be kept by the registry too.
            Assert.Equal("FK_UNIT_ACTOR_PARENT_ID", Databases.DatabaseRegistry.LoadFromReader(new XmlNodeReader(drop)).ToXml().SelectSingleNode("//DropForeignKeys/ForeignKey/@Name")?.Value);
        }
    }
}
