using System;
using System.Linq;
using System.Threading;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;
using ZENDEVIA.ServerApp;

namespace Server.Tests.Handlers
{
    /// <summary>The actualization holder: a saved trigger names the classes its setting keeps up to date; its processes set the kept field to the value of the setting's lexem.</summary>
    [Collection("Server")]
    public class ActualizationTests
    {
        private readonly ServerFixture server;

        public ActualizationTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Saves a setting whose trigger observes ZENDEVIA.ACTIVITY_VALUE through the path
        /// "Activity"; enabled goes to IsAttributeHost. The setting is returned as re-read from the
        /// database, so the fields filled on save can be seen.
        /// </summary>
        private DataRecord SavedTrigger(bool enabled, string field = "Value", string lexem = null)
        {
            DataRecord setting = ObjectDefinition.Get("ZENDEVIA.ACTUAL_INFORMATION_SETTING").CreateNew();
            setting["Name"].Value = field;
            setting["Lexem"].Value = lexem;
            setting["IsActive"].Value = true;
            DataRecord observed = ObjectDefinition.Get("VCLib.ENTITIES").CreateNew();
            observed["Name"].Value = "ZENDEVIA.ACTIVITY_VALUE";
            // the setting's own trigger, as its form edits it
            DataRecord trigger = (DataRecord)setting["ActualizationTriggerEntity"].Value;
            trigger["PathToObject"].Value = "Activity";
            trigger["IsAttributeHost"].Value = enabled;
            trigger["Entities"].Value = observed;
            Assert.Empty(server.Run(new Process("Save", setting)).Errors);
            return server.Query("ZENDEVIA.ACTUAL_INFORMATION_SETTING", "ActualInformationSettingID", setting.Key).Single();
        }

        [Fact]
        public void StoredSettingSavedWithAnEditKeepsTheEditAndItsTrigger()
        {
            DataRecord setting = server.Run(ServerHostTests.Named("Load", ("DataName", "ZENDEVIA.ACTUAL_INFORMATION_SETTING"), ("Key", SavedTrigger(true).Key))).Entities.Single();
            setting["Lexem"].Value = "Name";
            DataRecord saved = server.Saved(setting);
            Assert.Equal("Name", server.Query("ZENDEVIA.ACTUAL_INFORMATION_SETTING", "ActualInformationSettingID", setting.Key).Single()["Lexem"].Value);
            // After the save, the only trigger in the collection and the single-trigger field are
            // the same object.
            Assert.Same(((AttachmentCollection)saved["ActualizationTriggerEntitys"]).Single(), saved["ActualizationTriggerEntity"].Value);
        }

        [Fact]
        public void SavedTriggerNamesTheTargetAndSourceClassesOfItsSetting()
        {
            DataRecord setting = SavedTrigger(true);
            Assert.Equal("ZENDEVIA.ACTIVITY", setting["MainEntity"].Value);
            Assert.Equal("ZENDEVIA.ACTIVITY_VALUE", setting["AttributeEntities"].Value);

            // With IsAttributeHost false, the save names no target class.
            Assert.Null(SavedTrigger(false)["MainEntity"].Value);
        }

        /// <summary>
        /// A setting keeping an activity's Descr as its lexem ("Name") gives it, read by the server's start; an activity
        /// whose Descr is another value.
        /// </summary>
        private (DataRecord Setting, DataRecord Activity) ActualizedDescr()
        {
            DataRecord setting = SavedTrigger(true, "Descr", "Name");
            // The restart is awaited before the activity is saved, and the new setting is read at
            // start. An activity saved earlier would not be kept up to date.
            System.Threading.Tasks.Task.Run(() => { ServerHost.Stop(); ServerHost.Start(); }).Wait();
            // The name is unique and Descr starts with a different value, so ActualDescr can tell
            // when the process has changed it.
            return (setting, server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY", ("Name", "Приём " + Guid.NewGuid().ToString("N").Substring(0, 6)), ("Descr", "прежнее"))));
        }

        /// <summary>The activity's Descr once the server's process queue has set it to its Name (or what it is after 10 s).</summary>
        private object ActualDescr(DataRecord activity)
        {
            object descr = null;
            // Up to 100 reads, 100 ms apart (about 10 s). The loop stops as soon as Descr equals
            // Name. Otherwise the last value read is returned, so a failed assertion shows it.
            for (int i = 0; i < 100 && !Equals(descr, activity["Name"].Value); i++, Thread.Sleep(100))
                descr = server.Query("ZENDEVIA.ACTIVITY", "ActivityID", activity.Key).Single()["Descr"].Value;
            return descr;
        }

        [Fact]
        public void ActualizeObjectProcessSetsTheFieldToItsSettingsLexemValue()
        {
            DataRecord activity = ActualizedDescr().Activity;
            Assert.Empty(server.Run(new Process("ActualizeObjectProcess", activity)).Errors);
            Assert.Equal(activity["Name"].Value, ActualDescr(activity));
            // an observed value without its activity has no field to clear
            Assert.Empty(server.Run(new Process("Delete", server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE", ("Value", 1m))))).Errors);
        }

        [Fact]
        public void ActualizeAllObjectsProcessSetsTheFieldOfEveryTargetToItsSettingsLexemValue()
        {
            (DataRecord setting, DataRecord activity) = ActualizedDescr();
            Assert.Empty(server.Run(new Process("ActualizeAllObjectsProcess", setting)).Errors);
            Assert.Equal(activity["Name"].Value, ActualDescr(activity));
        }
    }
}
