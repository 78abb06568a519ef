using VCLib.Common;

namespace VCLib.Entities
{
    public partial class DataRecord
    {
        public Process GetSaveProcess() => new Process("Save", this);

        public Process GetDeleteProcess() => new Process("Delete", this);
    }
}
