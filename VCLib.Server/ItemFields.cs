using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>The fields of an item of a list: excluded from it, its code (a coded record) and its name.</summary>
    public static class ItemFields
    {
        public static readonly FieldKey Excluded = new FieldKey("Excluded");
        public static readonly FieldKey Code = new FieldKey("Code");
        public static readonly FieldKey Name = new FieldKey("Name");
    }
}
