using Newtonsoft.Json;

namespace VCLib.Common
{
    public partial class Process
    {
        /// <summary>Whether the process was handled (the client's handlers of its output set it).</summary>
        [JsonIgnore]
        public bool IsProcessed { get; set; }

        /// <summary>The process this one runs for (on the client: the command a toolbar button started).</summary>
        [JsonIgnore]
        public Process Parent { get; set; }

        /// <summary>Runs another command through the program's data controller.</summary>
        public object ExecCommand(Process command)
        {
            return ExecuteInProxy(DB.Controller.GetLexem(command), command);
        }
    }
}
