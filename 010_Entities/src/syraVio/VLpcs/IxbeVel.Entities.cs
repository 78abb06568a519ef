/*
 * Declares a two-state on/off enum with fixed integer values.
 */
using VCLib.Entities;

namespace Modes
{
    public enum ToggleState
    {
        /// <summary>
        /// Being zero, Disabled is the default value of this enum.
        /// </summary>
        Disabled = 0,

        Enabled = 1
    }
}
