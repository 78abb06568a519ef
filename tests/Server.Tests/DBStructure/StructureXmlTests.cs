using System;
using System.IO;
using System.Linq;
using System.Xml;
using Databases;
using Schema.XmlHelpers;
using Xunit;

namespace Server.Tests.DBStructure
{
    /// <summary>
    /// Round trips of a database structure through its XML form, and the merge of two structure
    /// documents.
    /// </summary>
    public class StructureXmlTests
    {
        // Written in the order the model writes it back, so a load and a save must give the same text.
        const string Structure =
            "<Databases><Database Name=\"Main\" Server=\"srv\" Type=\"POSTGRE\">" +
            "<Types><Type Name=\"Money\" BaseType=\"decimal\" AllowNulls=\"1\" /></Types>" +
            "<Schemas><Schema Name=\"ORG\" /></Schemas>" +
            "<Tables><Table Name=\"ACTOR\" Schema=\"ORG\">" +
            "<Columns><Column Name=\"ID\" Type=\"int\" IsNullable=\"0\" Identity=\"1\" />" +
            "<Column Name=\"NAME\" Type=\"varchar\" Length=\"100\" IsNullable=\"1\" Comment=\"name\" Collation=\"C\"><DefaultConstraint Name=\"DF_ACTOR_NAME\"><Value>x</Value></DefaultConstraint></Column>" +
            "<Column Name=\"RATE\" Type=\"decimal\" Precision=\"31\" Scale=\"10\" IsNullable=\"1\" /></Columns>" +
            "<PrimaryKey Name=\"PK_ACTOR\" Clustered=\"1\"><Column Name=\"ID\" Sorting=\"ASC\" SeqNumber=\"1\" /></PrimaryKey>" +
            "<AddColumns><Column Name=\"KIND\" Type=\"int\" IsNullable=\"0\" DefaultValue=\"0\" /></AddColumns>" +
            "<AlterColumns><Column Name=\"RATE\" Type=\"money\" IsNullable=\"1\" /></AlterColumns>" +
            "<DropColumns><Column Name=\"OLD\" IsNullable=\"0\" /></DropColumns>" +
            "<ConvertsToRefTable><ConvertToRefTable Name=\"STATUS\"><Column Name=\"STATUS_ID\" Type=\"int\" IsNullable=\"1\" /></ConvertToRefTable></ConvertsToRefTable>" +
            "<ForeignKeys><ForeignKey Name=\"FK_UNIT_ACTOR_UNIT_ID\" Column=\"UNIT_ID\" Table=\"UNIT\" TableSchema=\"ORG\" TableColumn=\"ID\" CascadeDelete=\"1\" CascadeUpdate=\"0\" /></ForeignKeys>" +
            "<Indexes><Index Name=\"IX_ACTOR_NAME\" Unique=\"0\" Clustered=\"0\"><Column Name=\"NAME\" Sorting=\"DESC\" SeqNumber=\"1\" /></Index></Indexes>" +
            "<UniqueConstraints><UniqueConstraint Name=\"UQ_ACTOR_UNIT_ID\" KeyColumn=\"ID\" IsColumnNullable=\"1\"><Column Name=\"UNIT_ID\" SeqNumber=\"0\" /></UniqueConstraint></UniqueConstraints>" +
            "<CheckConstraints><CheckConstraint Name=\"CK_ACTOR_RATE\" Column=\"RATE\"><Value>RATE &gt;= 0</Value></CheckConstraint></CheckConstraints>" +
            "</Table></Tables>" +
            "<Views><View Name=\"V_ACTOR\"><Text><![CDATA[select * from ORG.ACTOR]]></Text></View></Views>" +
            "<StoredProcedures><StoredProcedure Name=\"P_CLEAN\"><Text>delete from ORG.ACTOR</Text></StoredProcedure></StoredProcedures>" +
            "<Functions><Function Name=\"F_ONE\"><Text>select 1</Text></Function></Functions>" +
            "</Database></Databases>";

        [Fact]
        public void LoadSaveAndLoadFromFileKeepTheStructure()
        {
            // The text goes through the reader, then the writer, then a load from file, so all
            // three paths must keep every attribute.
            DatabaseRegistry registry = DatabaseRegistry.LoadFromReader(XmlReader.Create(new StringReader(Structure)));
            // GetTempFileName creates the file; the finally deletes it even when writing or
            // loading throws.
            string path = Path.GetTempFileName();
            try
            {
                using (XmlWriter writer = XmlWriter.Create(path))
                    registry.WriteXml(writer);
                registry = DatabaseRegistry.LoadFromFile(path);
            }
            finally { File.Delete(path); }

            // The whole text is compared, so an attribute or element dropped or reordered on any
            // step fails here.
            Assert.Equal(Structure, registry.ToXml().DocumentElement.OuterXml);
            // Key names are schema-qualified, as "ORG.ACTOR".
            Assert.Equal(new[] { "ORG.ACTOR" }, registry.GetKeyNames().Cast<string>());
            Assert.Equal("PK_ACTOR", registry.FindSetting("ORG.ACTOR").PrimaryKey.Name2);
            // The lookup by attribute matches the Server value as well as the name, so "other"
            // finds nothing.
            Assert.Same(registry.FindDatabase("Main"), registry.FindDatabaseByAttribute("Main", "srv"));
            Assert.Null(registry.FindDatabaseByAttribute("Main", "other"));
        }

        [Fact]
        public void MergeAddsTheLeftObjectsMissingOnTheRight()
        {
            XmlDocument left = new XmlDocument(), right = new XmlDocument();
            // Left holds T1, X, Y and V, and right holds only Y, so only T1, X and V are missing
            // on the right.
            left.LoadXml("<Databases><Database Name=\"A\"><Types><Type Name=\"T1\" /></Types>" +
                "<Tables><Table Name=\"X\" Schema=\"S\" /><Table Name=\"Y\" Schema=\"S\" /></Tables>" +
                "<Views><View Name=\"V\"><Text><![CDATA[select 1]]></Text></View></Views></Database></Databases>");
            right.LoadXml("<Databases><Database Name=\"B\"><Types /><Tables><Table Name=\"Y\" Schema=\"S\"><Columns /></Table></Tables>" +
                "<StoredProcedures /><Functions /><Views /></Database></Databases>");

            // The result keeps right's database name B and right's own objects first, then appends
            // the missing left objects. Y is not duplicated and keeps right's Columns.
            XmlDocument result = XmlSchemaMerger.CreateMetadataDocument(left, right);

            Assert.Equal("<Databases><Database Name=\"B\"><Types><Type Name=\"T1\" /></Types>" +
                "<Tables><Table Name=\"Y\" Schema=\"S\"><Columns /></Table><Table Name=\"X\" Schema=\"S\" /></Tables>" +
                "<StoredProcedures /><Functions /><Views><View Name=\"V\"><Text><![CDATA[select 1]]></Text></View></Views></Database></Databases>",
                result.OuterXml);
            // Right still has one table, so the merge builds a separate document rather than
            // filling right.
            Assert.Single(right.SelectNodes("//Table"));
            // A null left document throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => XmlSchemaMerger.CreateMetadataDocument(null, right));
        }
    }
}
