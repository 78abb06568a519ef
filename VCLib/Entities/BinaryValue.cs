using System;

namespace VCLib.Entities
{
    /// <summary>A field holding bytes (a file's content); its text form is base64.</summary>
    [Serializable]
    public class BinaryValue : FieldValue
    {
        public override Type ValueType => typeof(byte[]);

        protected override object ConvertValue(object v) => v is string s ? Convert.FromBase64String(s) : base.ConvertValue(v);
    }
}
