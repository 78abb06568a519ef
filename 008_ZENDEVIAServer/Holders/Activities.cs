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
    // activity classifiers: the key and the order
    public static partial class SlotHolder030
    {
        public static IdField GetId(ActivityClassifierModels.ActivityClassifierEntity classifier) => classifier.ActivityClassifierId();
    }

    // actor indicator values and their groups
    public static partial class SlotHolder081
    {
        public static ActorIndicator GetIndicatorGroup(ActorIndicatorValue value) => value.ActorIndicator;
    }

    public static partial class SlotHolder005
    {
        public static ActorIndicator GetIndicatorGroup(ActorIndicatorValueGroup group) => group.Indicator;
    }

    public static partial class StaticHolder010
    {
        public static FieldValue GetId(DataRecord record) => record.KeyField;
    }

    public static partial class SlotHolder117
    {
        public static FieldValue GetId(DataRecord record) => record.KeyField;
    }

    public static partial class StaticHolder022
    {
        /// <summary>The object of that key is deleted with the process's object (a process deleting it runs as part of the process).</summary>
        public static void AddItem(Process process, DataRecord key) => process.AddSubProcess(new Process(process.ProcessDefinitionName, key));
    }
}
