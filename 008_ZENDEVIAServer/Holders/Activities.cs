using System;
using ActivitySettings;
using ActivityValuePlans;
using ActorIndicators;
using App.ActorIndicators2;
using Indicators.ValueGroup;
using VCLib.Common;
using VCLib.Entities;

namespace Holders
{
    // actor indicator values and their groups

    public static partial class StaticHolder022
    {
        /// <summary>The object of that key is deleted with the process's object (a process deleting it runs as part of the process).</summary>
        public static void AddItem(Process process, DataRecord key) => process.AddSubProcess(new Process(process.ProcessDefinitionName, key));
    }
}
