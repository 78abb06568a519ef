/*
 * Packs an entity id and a number name into a "GenerateNumberProcess" process, runs it through
 * Process.ExecuteInProxy with its lexem, and returns the result cast to int.
 */
using VCLib.Common;

namespace NumberGeneration2
{
    public static class NumberGenerator
    {
        public static int GenerateNumber(int entityId, string numberName)
        {
            Process processObj = new Process("GenerateNumberProcess");
            processObj.AddParameter("EntityID", entityId);
            processObj.AddParameter("NumberName", numberName);

            return (int)
                Process.ExecuteInProxy(DB.Controller.GetLexem(processObj), processObj);
        }
    }
}
