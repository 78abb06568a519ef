/*
 * Builds a "GenerateNumberProcess" from an entity ID and number name, runs it, and returns the
 * result.
 */
using VCLib.Common;
using VCLib.Entities;
using App.Core;

namespace NumberGeneration
{
    public static class NumberGenerator
    {
        public static int GenerateNumber(int entityId, string numberName)
        {
            Process h = new Process("GenerateNumberProcess");
            h["EntityID"] = entityId;
            h["NumberName"] = numberName;
            // The result is unboxed to int, so any other result type throws.
            return (int)HolderD.Execute(HolderC.GetExecutor(h), h);
        }
    }
}
