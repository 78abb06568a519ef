using System;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>A news item (VCLib.NEWS_BOX): its date, title and text.</summary>
    [Serializable]
    public class NewsBox : BusinessObjectBase
    {
        public NewsBox() : base("VCLib.NEWS_BOX") { }
        protected NewsBox(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected NewsBox(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new NewsBox(od, apartment, pkValue);

        public IdField NewsBoxId => (IdField)Fields["NewsBoxID"];
        public DateTimeValue NewsDate => (DateTimeValue)Fields["NewsDate"];
        /// <summary>The title.</summary>
        public PropertyValue Name => (PropertyValue)Fields["Name"];
        public PropertyValue Text => (PropertyValue)Fields["Text"];
    }
}
