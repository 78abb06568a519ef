using System;
using System.Linq;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.Handlers
{
    /// <summary>The handlers of indicator values and groups and of employees and their persons.</summary>
    [Collection("Server")]
    public class ActorAndEmployeeTests
    {
        private readonly ServerFixture server;

        public ActorAndEmployeeTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Value is set after the named parameters. The init and load calls pass null because they
        /// work only from parameters.
        /// </summary>
        private ProcessOutput Run(string name, object value, params (string, object)[] parameters)
        {
            Process p = ServerHostTests.Named(name, parameters);
            p.Value = value;
            return server.Run(p);
        }

        /// <summary>
        /// True while the row is still in the database.
        /// </summary>
        private bool Stored(DataRecord r) => server.Query(r.DataName, r.KeyField.Name, r.Key).Any();

        [Fact]
        public void DeletedIndicatorGroupTakesItsValuesWithIt()
        {
            DataRecord actor = server.Saved(ServerFixture.New("ORG.ACTOR")), indicator = server.Saved(ServerFixture.New("ZENDEVIA.ACTOR_INDICATOR", ("Name", "Посещения"))), other = server.Saved(ServerFixture.New("ZENDEVIA.ACTOR_INDICATOR", ("Name", "Вызовы")));
            DataRecord Value(DataRecord of) => server.Saved(ServerFixture.New("ZENDEVIA.ACTOR_INDICATOR_VALUE", ("Actor", actor), ("ActorIndicator", of), ("DateBegin", DateTime.Today), ("DateEnd", DateTime.Today)));
            // own and same share actor and indicator. otherValue has another indicator, which
            // shows how far a group delete reaches.
            DataRecord own = Value(indicator), same = Value(indicator), otherValue = Value(other);

            // A group naming a single value deletes only that value. same has the same actor and
            // indicator and survives.
            Assert.Empty(Run("Delete", server.Saved(ServerFixture.New("ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP", ("ActorIndicatorValue", own)))).Errors);
            Assert.False(Stored(own));
            Assert.True(Stored(same));

            // A group naming actor and indicator deletes every value of that pair. Values of other
            // indicators stay.
            Assert.Empty(Run("Delete", server.Saved(ServerFixture.New("ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP", ("Actor", actor), ("ActorIndicator", indicator)))).Errors);
            Assert.False(Stored(same));
            Assert.True(Stored(otherValue));
        }

        [Fact]
        public void NewEmployeeGetsANewPersonWithNamesAndItsRelation()
        {
            DataRecord employee = Run("WebInitObjectProcess", null, ("DataName", "ZENDEVIA.EMPLOYEE")).Entities.Single();
            DataRecord person = (DataRecord)employee["Person"].Value;
            Assert.True(person.IsNew && person.DataName == "ORG.PERSON");

            DataRecord personWithName = Run("WebInitObjectProcess", null, ("DataName", "ORG.PERSON")).Entities.Single();
            DataRecord name = (DataRecord)personWithName["ActualPersonName"].Value;
            Assert.Equal(DateTime.Today, name["DateBegin"].Value);
            // The actual name is the very object in PersonNames. Editing it therefore edits the
            // name that gets saved.
            Assert.Same(name, ((AttachmentCollection)personWithName["PersonNames"]).Single());

            // The last name is unique per run, so the second employee below can only match the
            // person saved here.
            string lastName = "Иванов-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            name["LastName"].Value = lastName;
            name["FirstName"].Value = "Пётр";
            employee["Person"].Value = personWithName;
            // saved in the seed user's name, as the client saves: the person is the employee of the user's organisation
            Assert.Empty(Run("Save", employee, ("FromWebApi", true), ("SessionUserId", "a0000000-0000-0000-0000-000000000001")).Errors);
            DataRecord relation = server.Query("ORG.ACTOR_RELATION", "ChildActor", personWithName.Key).Single();
            // The relation has the person as child and the seed user's organisation as parent,
            // with relation type code "02".
            Assert.Equal("02", ((DataRecord)relation["ActorRelationType"].Value)["Code"].Value);
            Assert.Equal(new Guid("b0000000-0000-0000-0000-000000000001"), ((DataRecord)relation["ParentActor"].Value).Key);
            DataRecord organization = (DataRecord)relation["ParentActor"].Value;
            // Loading either side shows the same relation, so both collections are filled from the
            // one stored row.
            Assert.Equal(relation.Key, ((AttachmentCollection)Run("Load", null, ("DataName", "ORG.PERSON"), ("Key", personWithName.Key)).Entities.Single()["ChildActorRelations"]).Single().Key);
            Assert.Contains(relation.Key, ((AttachmentCollection)Run("Load", null, ("DataName", organization.DataName), ("Key", organization.Key)).Entities.Single()["ParentActorRelations"]).Select(r => r.Key));

            // A second employee whose new person has the same last and first name. The save reuses
            // the stored person instead of adding another.
            DataRecord second = Run("WebInitObjectProcess", null, ("DataName", "ZENDEVIA.EMPLOYEE")).Entities.Single();
            DataRecord secondPerson = Run("WebInitObjectProcess", null, ("DataName", "ORG.PERSON")).Entities.Single();
            ((DataRecord)secondPerson["ActualPersonName"].Value)["LastName"].Value = lastName;
            ((DataRecord)secondPerson["ActualPersonName"].Value)["FirstName"].Value = "Пётр";
            second["Person"].Value = secondPerson;
            Assert.Empty(Run("Save", second, ("FromWebApi", true), ("SessionUserId", "a0000000-0000-0000-0000-000000000001")).Errors);
            Assert.Equal(personWithName.Key, ((DataRecord)server.Query("ZENDEVIA.EMPLOYEE", "EmployeeID", second.Key).Single()["Person"].Value).Key);
        }
    }
}
