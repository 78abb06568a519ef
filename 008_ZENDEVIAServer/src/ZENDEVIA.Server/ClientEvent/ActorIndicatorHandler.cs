using System.Collections.Generic;
using VCLib.Common;
using Holders;
using ActorIndicatorValue = App.ActorIndicators2.ActorIndicatorValue;
using ActorIndicatorValueGroup = Indicators.ValueGroup.ActorIndicatorValueGroup;
using ActorProperty = Indicators.ValueDetail.ActorIndicatorValueDetail;
using PropertyValue = ActorIndicatorDetailModels.ActorIndicatorDetail;
using IndicatorGroup = ActorIndicators.ActorIndicator;
using Indicator = ActorIndicators.ActorIndicator;
namespace ZendeviaActorIndicators {
    internal class ActorIndicatorHandler : ProcessFramework.ProcessHandlerBase {
        public override List<Entries.ProcessDescriptor> GetRegistrations() {
            List<Entries.ProcessDescriptor> entries = base.GetRegistrations();
            entries.Add(new Entries.ProcessDescriptor("Delete", "ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP"));
            entries.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ZENDEVIA.ACTOR_INDICATOR_VALUE"));
            return entries;
        }
        public override void Execute(ProcessStatus status, Process process, ProcessOutput output) {
            if(status!=ProcessStatus.Starting) {
                return;
            }
            string name = SlotHolder071.GetProcessName(process);
            if(StaticHolder045.Matches(name, "WebCreateObjectProcess")) {
                ActorIndicatorValue value = SlotHolder055.GetTarget(process) as ActorIndicatorValue;
                if(value==null) {
                    return;
                }
                ProcessInfo info = new ProcessInfo();
                SlotHolder129.AddPath(info, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                SlotHolder129.AddPath(info, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                SelfHolder176.Load(value, info);
                SlotHolder136.SetModified(value, false);
                if(SlotHolder081.GetIndicatorGroup(value)!=null||StaticHolder034.GetParent(value)==null) {
                    return;
                }
                StaticHolder141.SetIndicatorGroup(value, (IndicatorGroup)SlotHolder051.GetValue(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty })));
                StaticHolder160.SetIndicator(StaticHolder034.GetParent(value), (Indicator)SlotHolder051.GetValue(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty })));
                return;
            }
            if(!StaticHolder045.Matches(name, "Delete")) {
                return;
            }
            ActorIndicatorValueGroup group = SlotHolder055.GetTarget(process) as ActorIndicatorValueGroup;
            if(group==null) {
                return;
            }
            ProcessInfo groupInfo = new ProcessInfo();
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.ValueGroupIdName);
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.ActorName);
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.IndicatorName);
            SelfHolder176.Load(group, groupInfo);
            SlotHolder136.SetModified(group, false);
            if(SlotHolder034.GetValueItem(group)!=null) {
                StaticHolder022.AddItem(process, SelfHolder004.GetKey(SlotHolder034.GetValueItem(group)));
                return;
            }
            QueryCondition condition = new QueryCondition();
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.ActorField, (QueryNode)new BooleanConstant((object)SlotHolder023.ToValue(StaticHolder010.GetId(SelfHolder066.GetActorProperty(group))))));
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.ActorIndicatorField, (QueryNode)new BooleanConstant((object)SlotHolder023.ToValue(SlotHolder117.GetId(SlotHolder005.GetIndicatorGroup(group))))));
            foreach(ProcessItem row in SelfHolder028.Query(new CodeTypeId("ZENDEVIA.ACTOR_INDICATOR_VALUE", (QueryNode)condition))) {
                StaticHolder022.AddItem(process, SelfHolder004.GetKey(row));
            }
        }
    }
}
