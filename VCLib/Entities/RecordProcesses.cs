using VCLib.Common;

namespace VCLib.Entities
{
    public partial class DataRecord
    {
        /// <summary>The process that saves the record.</summary>
        public Process GetSaveProcess() => new Process("Save", this);

        /// <summary>The process that deletes the record.</summary>
        public Process GetDeleteProcess() => new Process("Delete", this);
    }
}
