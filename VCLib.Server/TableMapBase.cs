using VCLib.Common;

namespace Processing
{
    /// <summary>A holder mapping the records of a table: the fields and paths read with them, made once from <see cref="CreateFieldMappings"/>.</summary>
    public abstract class TableMapBase : HolderBase
    {
        private ProcessInfo mappings;

        /// <summary>The DataName of the table.</summary>
        public string TableName { get; set; }
        public int Version { get; set; }
        public ProcessInfo FieldMappings => mappings ?? (mappings = CreateFieldMappings());

        protected virtual ProcessInfo CreateFieldMappings() => new ProcessInfo(PropertyName.All);
    }
}
