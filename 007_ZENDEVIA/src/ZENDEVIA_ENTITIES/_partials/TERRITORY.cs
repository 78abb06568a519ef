/*
 * Defines the entity stored under the data name ZENDEVIA.TERRITORY, with one read-only identifier
 * property. Unlike the R_ entities, it derives from DataEntity instead of DataObjectBase. The
 * constructors forward to the base, and the overrides rebuild Territory2 records.
 */
namespace Medcare.Territory
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using DataModel;
    using Records;

    /// <summary>
    /// TERRITORY entity.<br />
    /// </summary>
    [Serializable]
    public class Territory2 : DataEntity
    {
        #region Definition of field names
        public static readonly FieldKey TerritoryIdKey = new FieldKey("TerritoryID");
        #endregion

        public Territory2() : base("ZENDEVIA.TERRITORY")
        {
        }

        protected Territory2(string DataName) : base(DataName)
        {
        }

        protected Territory2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected Territory2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new Territory2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new Territory2(Wrapper.GetDataName(this));
        }

        #region Navigator properties
        /// <summary>
        /// The key string "TerritoryID" must match this literal. The cast through object compiles
        /// without a known conversion and throws InvalidCastException at run time if the field is
        /// not an IdField. The property has no setter.
        /// </summary>
        public IdField TerritoryId { get => (IdField)(object)Registry.GetField(Dispatcher.GetFieldSet(this), "TerritoryID"); }
		#endregion
    }
}
