using System;
using System.Collections.Generic;
using VCLib.Entities;

namespace VCLib.Common
{
    /// <summary>What a process gives back: its result value, the entities it read or saved, and its errors.</summary>
    [Serializable]
    public class ProcessOutput
    {
        public object Value { get; set; }
        public List<DataRecord> Entities { get; } = new List<DataRecord>();
        public List<string> Errors { get; } = new List<string>();
        public bool HasErrors => Errors.Count > 0;

        public void SetResult(Process process, object value)
        {
            Value = value;
        }

        public void AddError(string message)
        {
            Errors.Add(message);
        }
    }
}
