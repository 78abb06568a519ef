using System.Collections.Generic;
using VCLib.Common;

namespace VCLib.Server
{
    public static class ProcessHelper
    {
        /// <summary>One process running the processes given, in order, in one transaction.</summary>
        public static Process CreateBatch(List<Process> processes)
        {
            Process batch = new Process("Batch");
            processes.ForEach(batch.AddSubProcess);
            return batch;
        }
    }
}
