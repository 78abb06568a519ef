using System;
using System.Linq;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.Handlers
{
    /// <summary>The document process (by the seed settings of ZENDEVIA.DOCUMENT) and the keys of created objects.</summary>
    [Collection("Server")]
    public class DocumentTests
    {
        private readonly ServerFixture server;

        public DocumentTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void DocumentProcessThroughTheEndpointGivesBackAndKeepsTheDocument()
        {
            string name = "Вызов " + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataRecord activity = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY", ("Name", name)));
            DataRecord value = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE", ("Activity", activity), ("Value", 5m)));
            DataRecord gone = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE", ("Activity", activity), ("Value", 7m)));
            // The document number is the activity's unique name. The two items expected below are
            // exactly the two values of this activity.
            DataRecord document = server.Saved(ServerFixture.New("ZENDEVIA.DOCUMENT", ("DocNumber", name)));

            Assert.Empty(server.Run(new Process("CREATE_DOCUMENT_PROCESS", document)).Errors);
            Process load = ServerHostTests.Named("Load", ("DataName", "ZENDEVIA.DOCUMENT"), ("Key", document.Key));
            Assert.Equal(2, ((AttachmentCollection)server.Run(load).Entities.Single()["DocumentItems"]).Count);

            // With one value deleted, a second run leaves a single item pointing to the remaining
            // value. The earlier items are not kept beside it.
            Assert.Empty(server.Run(new Process("Delete", gone)).Errors);
            ProcessOutput output = server.Run(new Process("CREATE_DOCUMENT_PROCESS", document));
            Assert.Empty(output.Errors);
            DataRecord item = ((AttachmentCollection)output.Entities.Single()["DocumentItems"]).Single();
            Assert.Equal(value.Key, ((DataRecord)item["ActivityValue"].Value).Key);
            Assert.Equal(item.Key, server.Query("ZENDEVIA.DOCUMENT_ITEM_ACTIVITY", "Document", document.Key).Single().Key);

            // Deleting the document also deletes its item rows.
            Assert.Empty(server.Run(new Process("Delete", document)).Errors);
            Assert.Empty(server.Query("ZENDEVIA.DOCUMENT_ITEM_ACTIVITY", "Document", document.Key));
        }

        [Fact]
        public void SeededSettingLoadsAndSavesWithItsSpecificationsRows()
        {
            // A seeded settings key. The test expects one specification with one item named
            // "Объём".
            Process load = ServerHostTests.Named("Load", ("DataName", "ZENDEVIA.DOCUMENT_SETTINGS"), ("Key", "f7000000-0000-0000-0000-000000000010"));
            DataRecord setting = server.Run(load).Entities.Single();
            DataRecord specification = ((AttachmentCollection)setting["DocumentSpecificationSettings"]).Single();
            Assert.Equal("Объём", ((AttachmentCollection)specification["DocumentSpecificationSettingItems"]).Single()["Name"].Value);

            // Saving the loaded setting unchanged must keep its specification item rows in the
            // database.
            server.Saved(setting);
            Assert.Equal("Объём", server.Query("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM", "DocumentSpecificationSetting", specification.Key).Single()["Name"].Value);
        }

        [Fact]
        public void CreatedActorCodeGetsTheTypeOfItsKey()
        {
            string code = "C" + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataRecord type = server.Saved(ServerFixture.New("ORG.ACTOR_CODE_TYPE", ("Code", code)));
            // The "key" parameter carries the Code of a code type, and the created code gets that
            // type.
            Process create = ServerHostTests.Named("WebCreateObjectProcess", ("key", code));
            create.Value = ServerFixture.New("ORG.ACTOR_CODE");
            DataRecord created = server.Run(create).Entities.Single();
            Assert.Equal(type.Key, ((DataRecord)server.Query("ORG.ACTOR_CODE", created.KeyField.Name, created.Key).Single()["ActorCodeType"].Value).Key);

            create.Value = ServerFixture.New("ORG.ACTOR_CODE");
            // The same process is run again with a fresh value. An unknown code still creates the
            // record but leaves ActorCodeType null.
            create["key"] = "no such code";
            Assert.Null(server.Query("ORG.ACTOR_CODE", created.KeyField.Name, server.Run(create).Entities.Single().Key).Single()["ActorCodeType"].Value);
        }
    }
}
