using System.Linq;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.Handlers
{
    /// <summary>The actualization holder: a saved trigger names the classes its setting keeps up to date.</summary>
    [Collection("Server")]
    public class ActualizationTests
    {
        private readonly ServerFixture server;

        public ActualizationTests(ServerFixture server)
        {
            this.server = server;
        }

        private DataRecord SavedTrigger(bool enabled)
        {
            DataRecord setting = ObjectDefinition.Get("ZENDEVIA.ACTUAL_INFORMATION_SETTING").CreateNew();
            setting["Name"].Value = "Value";
            setting["IsActive"].Value = true;
            DataRecord observed = ObjectDefinition.Get("VCLib.ENTITIES").CreateNew();
            observed["Name"].Value = "ZENDEVIA.ACTIVITY_VALUE";
            DataRecord trigger = ObjectDefinition.Get("ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY").CreateNew();
            trigger["PathToObject"].Value = "Activity";
            trigger["IsAttributeHost"].Value = enabled;
            trigger["ActualInformationSetting"].Value = setting;
            trigger["Entities"].Value = observed;
            Assert.Empty(server.Run(new Process("Save", trigger)).Errors);
            return server.Query("ZENDEVIA.ACTUAL_INFORMATION_SETTING", "ActualInformationSettingID", setting.Key).Single();
        }

        [Fact]
        public void SavedTriggerNamesTheTargetAndSourceClassesOfItsSetting()
        {
            DataRecord setting = SavedTrigger(true);
            Assert.Equal("ZENDEVIA.ACTIVITY", setting["MainEntity"].Value);
            Assert.Equal("ZENDEVIA.ACTIVITY_VALUE", setting["AttributeEntities"].Value);

            Assert.Null(SavedTrigger(false)["MainEntity"].Value);
        }
    }
}
