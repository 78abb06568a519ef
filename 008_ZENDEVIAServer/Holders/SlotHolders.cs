using VCLib.Common;

namespace Holders
{
    public static partial class SlotHolder055
    {
        public static object GetValue(Process process) => process.Value;
    }

    public static partial class SlotHolder071
    {
        public static string GetName(Process process) => process.ProcessDefinitionName;
    }
}
