/*
 * Document item subtype with its own data name that adds one field referring to an activity value.
 * It inherits the Document field and the name-based field lookup of DocumentItem. It overrides
 * both factory methods, so instances and copies the base creates stay DocumentItemActivity and do
 * not fall back to DocumentItem.
 */
using System;

namespace DocumentItemActivities
{
    [Serializable]
    public class DocumentItemActivity : DocumentItems.DocumentItem
    {
        public DocumentItemActivity()
            : base("ZENDEVIA.DOCUMENT_ITEM_ACTIVITY")
        {
        }

        protected DocumentItemActivity(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemActivity(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemActivity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemActivity(of, botAid, aBefore);
        }

        /// <summary>
        /// The copy keeps this record's data name, which may differ from the one the public
        /// constructor sets, because the protected string constructor is used.
        /// </summary>
        override protected DataRecord CreateCopy()
        {
            return new DocumentItemActivity(App.Support.Wrapper.GetDataName(this));
        }

        public ActivityValues.ActivityValue GetActivityValue()
        {
            return (ActivityValues.ActivityValue)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActivityValue"));
        }

        public void SetActivityValue(ActivityValues.ActivityValue value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActivityValue"), value);
        }

        #region Property to SQL Ref
        /// <summary>
        /// Must match the string used by GetActivityValue and SetActivityValue.
        /// </summary>
        public static readonly FieldKey ActivityValueProperty = new FieldKey("ActivityValue");
        #endregion
    }

}
