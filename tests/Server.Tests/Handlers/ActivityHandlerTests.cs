using System;
using System.Linq;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.Handlers
{
    /// <summary>The activity handlers: classifiers moved by swapping their order, the plan item of a new plan value.</summary>
    [Collection("Server")]
    public class ActivityHandlerTests
    {
        private readonly ServerFixture server;

        public ActivityHandlerTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Reads the field from the database row, not from the record in memory, so the assertions
        /// see what the handlers wrote. Single fails unless the key matches exactly one row.
        /// </summary>
        private object Stored(DataRecord r, string field) => server.Query(r.DataName, r.KeyField.Name, r.Key).Single()[field].Value;

        [Fact]
        public void ClassifiersMadeWithoutOrderOrLinksMoveOnePlaceEachTime()
        {
            // No OrderNumber and no previous classifier is given. The check below relies on the
            // save filling both in.
            DataRecord a = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_CLASSIFIER", ("Alias", "a")));
            DataRecord b = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_CLASSIFIER", ("Alias", "b")));
            DataRecord c = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_CLASSIFIER", ("Alias", "c")));
            // the saved classifier comes back with the place the database gave it
            Assert.Equal(b.Key, ((DataRecord)c["PrevActivityClassifier"].Value).Key);

            // Moving b up gives b, a, c. Moving a down then gives b, c, a. Each move shifts a
            // classifier by one place only.
            Assert.Empty(server.Run(new Process("MOVE_ACTIVITY_CLASSIFIER_UP", b)).Errors);
            Assert.Empty(server.Run(new Process("MOVE_ACTIVITY_CLASSIFIER_DOWN", a)).Errors);
            Assert.Equal(new[] { "b", "c", "a" }, new[] { a, b, c }.OrderBy(r => Stored(r, "OrderNumber")).Select(r => r["Alias"].Value));
        }

        [Fact]
        public void SwapGivesEachClassifierTheOrderOfTheOther()
        {
            DataRecord a = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_CLASSIFIER", ("OrderNumber", 5), ("Alias", "a")));
            DataRecord b = server.Saved(ServerFixture.New("ZENDEVIA.ACTIVITY_CLASSIFIER", ("OrderNumber", 6), ("Alias", "b")));
            Process swap = new Process("SWAP_ACTIVITY_CLASSIFIER_ORDER");
            swap["AC_ID_1"] = a.Key.ToString();
            swap["AC_ID_2"] = b.Key.ToString();
            // The orders passed are the stored ones, 5 and 6. Only the stored rows are checked, so
            // a must end with 6 and b with 5.
            swap["AC_ORDER_1"] = 5;
            swap["AC_ORDER_2"] = 6;

            Assert.Empty(server.Run(swap).Errors);
            Assert.Equal(6, Stored(a, "OrderNumber"));
            Assert.Equal(5, Stored(b, "OrderNumber"));
        }

        [Fact]
        public void NewPlanValueGetsTheOnePlanItemItsDateFallsIn()
        {
            DataRecord activity = ServerFixture.New("ZENDEVIA.ACTIVITY", ("Name", "Диспансеризация"));
            DataRecord spring = ServerFixture.New("ZENDEVIA.ACTIVITY_SETTINGS_SET", ("DateBegin", new DateTime(2024, 1, 1)), ("DateEnd", new DateTime(2024, 6, 30)));
            DataRecord autumn = ServerFixture.New("ZENDEVIA.ACTIVITY_SETTINGS_SET", ("DateBegin", new DateTime(2024, 7, 1)), ("DateEnd", new DateTime(2024, 12, 31)));
            ((AttachmentCollection)activity["ActivitySettingsSets"]).Add(spring);
            ((AttachmentCollection)activity["ActivitySettingsSets"]).Add(autumn);
            activity = server.Saved(activity);

            // Each plan value goes through the web create process, because that process is where
            // the plan item is chosen.
            DataRecord Created(DateTime date) => server.Run(new Process("WebCreateObjectProcess", ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE_PLAN", ("Activity", activity), ("PlanDate", date)))).Entities.Single();
            Assert.Equal(spring.Key, Stored(Created(new DateTime(2024, 3, 15)), "ActivitySettingsSet") is DataRecord s ? s.Key : null);
            // A date in neither set's range leaves the plan item null; no nearest set is picked.
            Assert.Null(Stored(Created(new DateTime(2025, 3, 15)), "ActivitySettingsSet"));
        }
    }
}
