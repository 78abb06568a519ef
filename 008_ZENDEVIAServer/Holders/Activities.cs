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

    public static partial class SelfHolder173
    {
        public static object GetOrder(ActivityClassifierModels.ActivityClassifierEntity classifier) => classifier.OrderNumber().Value;
    }

    // plan values: the activity, its dated settings (plan items) and the plan date
    public static partial class SelfHolder093
    {
        public static Activities.ActivityEntity GetActivity(ActivityValuePlan plan) => plan.Activity;
    }

    public static partial class StaticHolder109
    {
        public static AttachmentCollection GetPlanItems(Activities.ActivityEntity activity) => activity.ActivitySettingsSets;
    }

    public static partial class StaticHolder157
    {
        public static DateTimeValue GetStartDate(ActivitySettingsSet item) => item.DateBegin;
        public static DateTimeValue GetEndDate(ActivitySettingsSet item) => item.DateEnd;
    }

    public static partial class StaticHolder119
    {
        public static DateTimeValue GetPlanDate(ActivityValuePlan plan) => plan.PlanDate;
    }

    public static partial class SlotHolder089
    {
        public static void SetPlanItem(ActivityValuePlan plan, ActivitySettingsSet item) => plan.PlanItem = item;
    }

    public static partial class SelfHolder168
    {
        public static bool IsNull(FieldValue field) => field.Value == null;
    }

    public static partial class SelfHolder046
    {
        public static DateTime GetDate(FieldValue field) => (DateTime)field.Value;
    }

    public static partial class SelfHolder070
    {
        public static bool IsOnOrBefore(DateTime a, DateTime b) => a.Date <= b.Date;
        public static bool IsOnOrAfter(DateTime a, DateTime b) => a.Date >= b.Date;
    }

    // actor indicator values and their groups
    public static partial class SlotHolder081
    {
        public static ActorIndicator GetIndicatorGroup(ActorIndicatorValue value) => value.ActorIndicator;
    }

    public static partial class StaticHolder141
    {
        public static void SetIndicatorGroup(ActorIndicatorValue value, ActorIndicator indicator) => value.ActorIndicator = indicator;
    }

    public static partial class StaticHolder034
    {
        /// <summary>The group the value was made in (the record whose collection holds it).</summary>
        public static ActorIndicatorValueGroup GetParent(ActorIndicatorValue value) => value.Parent as ActorIndicatorValueGroup;
    }

    public static partial class StaticHolder160
    {
        public static void SetIndicator(ActorIndicatorValueGroup group, ActorIndicator indicator) => group.Indicator = indicator;
    }

    public static partial class SlotHolder034
    {
        public static ActorIndicatorValue GetValueItem(ActorIndicatorValueGroup group) => group.IndicatorValue;
    }

    public static partial class SelfHolder066
    {
        public static DataRecord GetActorProperty(ActorIndicatorValueGroup group) => group.Actor;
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
