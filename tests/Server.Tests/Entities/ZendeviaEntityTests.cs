using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;
using Xunit;

namespace Server.Tests.Entities
{
    /// <summary>The 007 entity classes as EntityMappingRegistry registers them.</summary>
    public class ZendeviaEntityTests
    {
        /// <summary>
        /// Runs once, before the first test of this class, so entity types are registered a single
        /// time.
        /// </summary>
        static ZendeviaEntityTests()
        {
            EntityMappings.EntityMappingRegistry.RegisterEntityTypes(new ManagerEntity());
        }

        /// <summary>
        /// The cast throws InvalidCastException when the data name creates a record of another
        /// type.
        /// </summary>
        private static T New<T>(string dataName) where T : DataRecord => (T)ObjectDefinition.Get(dataName).CreateNew();

        [Fact]
        public void SaveChecksPutTheirErrorsOnTheFields()
        {
            var setting = new SettingEntity();
            var number = New<Indicators.ValueFloat.ActorIndicatorValueFloat>("ZENDEVIA.ACTOR_INDICATOR_VALUE_FLOAT");
            Assert.Equal(0, number.Check(setting).ErrorCount);
            // Clearing the required value gives exactly one error, and the same message is set on
            // the field.
            number.Value.Value = null;
            LinkResult result = number.Check(setting);
            Assert.Equal("Value: Обязательное поле", result.Errors.Single().ToString());
            Assert.Equal("Обязательное поле", number.Value.Error);
            Assert.Single(New<ActorIndicatorModel.ActorIndicatorValue>("ZENDEVIA.ACTOR_INDICATOR_VALUE_STRING").Check(setting).Errors);

            // a status set by the TFOMS module only
            var document = New<ActorDocuments.ActorMovableDocument>("ZENDEVIA.ACTOR_MOVABLE_DOCUMENT");
            // After AcceptChanges the record is no longer new, so the status set next counts as a
            // change.
            document.AcceptChanges();
            document.Status().Value = 2;
            Assert.Equal("Status", document.Check(setting).Errors.Single().FieldName);
            // SessionContext.Current is shared, so the module is reset in finally and later tests
            // do not see it.
            SessionContext.Current.ClientModule = "ZENDEVIA.TFOMSClientModule";
            try { Assert.Equal(0, document.Check(setting).ErrorCount); }
            finally { SessionContext.Current.ClientModule = null; }
            // status 1 with a preview group that has errors
            var group = New<App.DocumentPreviewGroups.DocumentPreviewGroup>("ZENDEVIA.DOCUMENT_PREVIEW_GROUP");
            group.ValidationResult.Value = "error";
            document.DocumentPreviewGroups().Add(group);
            document.Status().Value = 1;
            Assert.Contains("Спецификация", document.Check(setting).Errors.Single().Message);

            // duplicate dictionary records in a classification setting
            var set = New<ActivitySettings.ActivitySettingsSet>("ZENDEVIA.ACTIVITY_SETTINGS_SET");
            // Both rows point at this one dictionary record, which makes them duplicates.
            var dictionary = ObjectDefinition.Get(typeof(Dictionaries.DictBase)).CreateRecord(null, Guid.NewGuid());
            foreach (int i in new[] { 1, 2 })
            {
                var row = New<ActivityClassificationModels.ActivityClassificationEntity>("ZENDEVIA.ACTIVITY_CLASSIFICATION");
                row["DictBase"].Value = dictionary;
                set.ActivityClassifications.Add(row);
            }
            Assert.Equal("ActivityClassifications", set.Check(setting).Errors.Single().FieldName);

            // an activity needs a name or a classification set with rows
            var activity = New<Activities.ActivityEntity>("ZENDEVIA.ACTIVITY");
            Assert.Equal("Name", activity.Check(setting).Errors.Single().FieldName);
            activity.ActivityName.Value = "A";
            Assert.Equal(0, activity.Check(setting).ErrorCount);
        }

        [Fact]
        public void AnEntityRoundTripsThroughTheWireForm()
        {
            var document = New<Documents.Document>("ZENDEVIA.DOCUMENT");
            document.DocNumber().Value = "N-1";
            document.DocDate().Value = new DateTime(2024, 5, 6);
            var file = New<DocumentFiles.DocumentFile>("ZENDEVIA.DOCUMENT_FILE");
            file.SetParentDocument(document);
            document.ActorDocumentFiles().Add(file);
            var position = New<StaffPositions.StaffPosition>("ZENDEVIA.STAFF_POSITION");
            position.AcceptChanges();
            position.Rate().Value = 0.25m;
            position.Rate().Error = "too low";

            // Deserialized as the base DataRecord, it still comes back as a Document, so the
            // concrete type travels in the JSON.
            var back = (Documents.Document)JsonConvert.DeserializeObject<DataRecord>(JsonConvert.SerializeObject(document));
            Assert.Equal(document.Key, back.Key);
            Assert.Equal("N-1", back.DocNumber().Value);
            Assert.Equal(new DateTime(2024, 5, 6), back.DocDate().Value);
            // RecalcPreview was never set, yet it is true after the round trip.
            Assert.Equal(true, back.RecalcPreview().Value);
            var backFile = Assert.IsType<DocumentFiles.DocumentFile>(back.ActorDocumentFiles().Single());
            // The child's parent link must point at the deserialized document itself, not at a
            // copy.
            Assert.Same(back, backFile.ParentDocument());
            Assert.True(back.IsNew && backFile.IsNew);

            var backPosition = JsonConvert.DeserializeObject<StaffPositions.StaffPosition>(JsonConvert.SerializeObject(position));
            Assert.False(backPosition.IsNew);
            Assert.Equal(0.25m, backPosition.Rate().Value);
            // Change flags and field errors travel through JSON, and an untouched field stays
            // unchanged.
            Assert.True(backPosition.Rate().IsChanged);
            Assert.False(backPosition.PositionName().IsChanged);
            Assert.Equal("too low", backPosition.Rate().Error);
        }
    }
}
