/*
 * Maps a "ZENDEVIA.ACTIVITY" data record to typed accessors and adds activity-specific save and
 * edit validation. Most accessors return field objects looked up by string name from Fields, while
 * the static FieldKey members name the same fields for the validation rules. Save validation adds
 * requirements only for a SettingEntity visitor, and edit validation demands a name unless a
 * current classification set holds at least one classification.
 */
using System;
using System.Runtime.Serialization;
using ActivitySettings;
using DataModel;
using GEst.Common;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Globals;
using ORG.Entities;

namespace Activities
{
    [Serializable()]
    public class ActivityEntity : DataEntity
    {
        /// <summary>
        /// The public constructor always binds to the "ZENDEVIA.ACTIVITY" data name, while
        /// subclasses pass their own name through the protected constructor.
        /// </summary>
        public ActivityEntity() : base("ZENDEVIA.ACTIVITY") { }
        protected ActivityEntity(String DataName) : base(DataName) { }
        protected ActivityEntity(ObjectDefinition od, SessionContext apartment, Object pkValue) : base(od, apartment, pkValue) { }

        protected ActivityEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, Object pkValue)
        {
            return new ActivityEntity(od, apartment, pkValue);
        }
        protected override DataRecord CreateCopy()
        {
            // The copy receives only this record's DataName through the protected constructor, and
            // nothing else is passed along here.
            return new ActivityEntity(this.DataName);
        }

        #region Node properties
        /// <summary>
        /// Field names here differ from property names in several places (Name, Descr, DateBegin,
        /// DateEnd), so lookups must use these strings.
        /// </summary>
        public IdField ActivityId
        {
            get { return (IdField)Fields["ActivityID"]; }
        }

        public PropertyValue ActivityName
        {
            get { return (PropertyValue)Fields["Name"]; }
        }

        public PropertyValue Description
        {
            get { return (PropertyValue)Fields["Descr"]; }
        }

        public DateTimeValue StartDate
        {
            get { return (DateTimeValue)Fields["DateBegin"]; }
        }

        public DateTimeValue EndDate
        {
            get { return (DateTimeValue)Fields["DateEnd"]; }
        }

        public EconomicActivity EconomicActivity
        {
            // Unlike the other accessors, this one unwraps the field's Value, and a value of
            // another type makes the cast throw InvalidCastException.
            get { return (EconomicActivity)Fields["EconomicActivity"].Value; }
            set { Fields["EconomicActivity"].Value = value; }
        }

        public AttachmentCollection ActivityUnits
        {
            get { return (AttachmentCollection)Fields["ActivityUnits"]; }
        }

        public AttachmentCollection ActivitySettingsSets
        {
            get { return (AttachmentCollection)Fields["ActivitySettingsSets"]; }
        }

        public AttachmentCollection ActivityEntitiesLinks
        {
            get { return (AttachmentCollection)Fields["ActivityEntitiesLinks"]; }
        }
        #endregion Node properties

        #region Процессы
        public override VisitResult ValidateForSave(Visitor f)
        {
            VisitResult structTableIDsMap = base.ValidateForSave(f);
            // For any other visitor, the base result is returned unchanged.
            if (f is SettingEntity)
            {
                structTableIDsMap.AddRequiredField(NameField);
                // Requires the path from the current classification set down to its activity
                // classifications.
                structTableIDsMap.AddRequiredPath(
                    new FieldPath(new FieldKey[] { CurrentClassificationSetField, ActivitySettingsSet.ActivityClassificationsKey }));
                // Settings sets are visited as rows of the "ZENDEVIA.ACTIVITY_SETTINGS_SET" table
                // with the same visitor.
                structTableIDsMap.Get(ActivitySettingsSetsField).Add(VisitResult.ForTable("ZENDEVIA.ACTIVITY_SETTINGS_SET", f));
            }
            return structTableIDsMap;
        }

        protected override LinkResult ValidateForEdit(SettingEntity f)
        {
            {
                LinkResult by = base.ValidateForEdit(f);
                by.AddTarget(this, "Name");

                ProcessInstanceTablesForLexemList(f, ActivitySettingsSetsField, by);
                // The name check runs only when no earlier step has reported an error.
                if (by.ErrorCount == 0)
                {
                    ActivitySettingsSet model = GetProperty(CurrentClassificationSetField) as ActivitySettingsSet;
                    // A missing set counts the same as a set with zero classifications, and so
                    // does a value that is not an ActivitySettingsSet, since the as cast gives
                    // null; for example, a set with two classifications skips the name check
                    // entirely.
                    if ((model == null) || model.ActivityClassifications.Count == 0)
                    {
                        // The error is raised only when the display value is also empty, so a
                        // named activity passes without classifications.
                        if (IsEmptyValue(this.DisplayValue))
                        {
                            by.AddError(this, NameField, "Заполните наименование или настройки классификации/соответствия");
                        }
                    }
                }

                return by;
            }
        }
        #endregion

        #region Properties names
        public static readonly FieldKey ActivityIdField = new FieldKey("ActivityID");
        public static readonly FieldKey NameField = new FieldKey("Name");
        public static readonly FieldKey DescriptionField = new FieldKey("Descr");
        public static readonly FieldKey DateBeginField = new FieldKey("DateBegin");
        public static readonly FieldKey DateEndField = new FieldKey("DateEnd");
        public static readonly FieldKey EconomicActivityField = new FieldKey("EconomicActivity");
        /// <summary>
        /// This key has no typed property, and the edit rule reads it through GetProperty.
        /// </summary>
        public static readonly FieldKey CurrentClassificationSetField = new FieldKey("CurrentClassificationSet");
        public static readonly FieldKey ActivityUnitsField = new FieldKey("ActivityUnits");
        public static readonly FieldKey ActivitySettingsSetsField = new FieldKey("ActivitySettingsSets");

        public static readonly FieldKey ActivityEntitiesLinksField = new FieldKey("ActivityEntitiesLinks");
        #endregion Links Names
    }
}
