// The namespaces the IxbeVel module's file imports.
namespace IxbeVel
{
    /// <summary>How a process holder is registered: enabled, or left out (its feature is off).</summary>
    public enum ProcessFlag { None, Disabled }
}

namespace IxbeVel.Entities { }
