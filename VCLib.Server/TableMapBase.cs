using VCLib.Common;

namespace Processing
{
    /// <summary>A holder mapping the records of a table.</summary>
    public abstract class TableMapBase : HolderBase
    {
        public string TableName { get; set; }
        public int Version { get; set; }

        protected virtual ProcessInfo CreateFieldMappings() => new ProcessInfo(PropertyName.All);
    }
}
