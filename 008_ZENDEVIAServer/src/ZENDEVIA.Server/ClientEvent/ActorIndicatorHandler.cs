using System.Collections.Generic;
using VCLib.Common;
using Holders;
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
                SlotHolder129.AddPath(info, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorProperty, ActorProperty.PropertyValue, PropertyValue.IndicatorGroup }));
                SlotHolder129.AddPath(info, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorProperty, ActorProperty.PropertyValue, PropertyValue.Indicator }));
                SelfHolder176.Load(value, info);
                SlotHolder136.SetModified(value, false);
                if(SlotHolder081.GetIndicatorGroup(value)!=null||StaticHolder034.GetParent(value)==null) {
                    return;
                }
                StaticHolder141.SetIndicatorGroup(value, (IndicatorGroup)SlotHolder051.GetValue(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorProperty, ActorProperty.PropertyValue, PropertyValue.IndicatorGroup })));
                StaticHolder160.SetIndicator(StaticHolder034.GetParent(value), (Indicator)SlotHolder051.GetValue(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorProperty, ActorProperty.PropertyValue, PropertyValue.Indicator })));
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
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.Id);
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.ActorProperty);
            StaticHolder156.AddField(groupInfo, ActorIndicatorValueGroup.IndicatorGroup);
            SelfHolder176.Load(group, groupInfo);
            SlotHolder136.SetModified(group, false);
            if(SlotHolder034.GetValueItem(group)!=null) {
                StaticHolder022.AddItem(process, SelfHolder004.GetKey(SlotHolder034.GetValueItem(group)));
                return;
            }
            QueryCondition condition = new QueryCondition();
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.ActorPropertyId, (QueryNode)new BooleanConstant((object)SlotHolder023.ToValue(StaticHolder010.GetId(SelfHolder066.GetActorProperty(group))))));
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.GroupId, (QueryNode)new BooleanConstant((object)SlotHolder023.ToValue(SlotHolder117.GetId(SlotHolder005.GetIndicatorGroup(group))))));
            foreach(ProcessItem row in SelfHolder028.Query(new CodeTypeId("ZENDEVIA.ACTOR_INDICATOR_VALUE", (QueryNode)condition))) {
                StaticHolder022.AddItem(process, SelfHolder004.GetKey(row));
            }
        }
    }
}
