using System;
using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>Tests on field values used by the checks of the entities.</summary>
    public static class Checker
    {
        public static bool Empty(FieldValue field) => field.IsEmpty;

        /// <summary>The value at the end of a path of links from the record (null when a link on the way is empty).</summary>
        public static object CheckAllForBoolean(DataRecord record, FieldPath path)
        {
            object value = record;
            foreach (FieldKey key in path.Keys)
                value = value is DataRecord r ? r.Fields[key.Name].Value : null;
            return value;
        }
    }

    /// <summary>Sets the defaults of a new record.</summary>
    public static class Initializer
    {
        public static void InitDateTimeProperty(DateTimeValue field, DateTime value) => field.Value = value;
        public static void InitBooleanProperty(BooleanValue field, bool value) => field.Value = value;
    }

    /// <summary>Parameters of the running system.</summary>
    public static class SystemParameters
    {
        /// <summary>The date the data are entered for: today.</summary>
        public static DateTime ActualDate => DateTime.Today;
    }
}
