/*
 * Hooks two process types and acts only when a process starts. For a newly created indicator
 * value, it loads the value's detail path and links the value and its parent group to the
 * indicator found at the end of that path. For a deleted value group, it gathers indicator value
 * records and passes each one, with the process, to StaticHolder022.AddItem. It takes those
 * records from the group's own indicator value or, failing that, from a query by actor and
 * indicator.
 */
using System.Collections.Generic;
using VCLib.Common;
using Holders;
using VCLib.Server;
using ActorIndicatorValue = App.ActorIndicators2.ActorIndicatorValue;
using ActorIndicatorValueGroup = Indicators.ValueGroup.ActorIndicatorValueGroup;
using ActorProperty = Indicators.ValueDetail.ActorIndicatorValueDetail;
using PropertyValue = ActorIndicatorDetailModels.ActorIndicatorDetail;
using IndicatorGroup = ActorIndicators.ActorIndicator;
using Indicator = ActorIndicators.ActorIndicator;
namespace ZendeviaActorIndicators {
    internal class ActorIndicatorHandler : ProcessFramework.ProcessHandlerBase {
        /// <summary>
        /// Adds two pairs of definition name and type code to the base list; Execute dispatches on
        /// these same two definition names.
        /// </summary>
        public override List<Entries.ProcessDescriptor> GetRegistrations() {
            List<Entries.ProcessDescriptor> entries = base.GetRegistrations();
            entries.Add(new Entries.ProcessDescriptor("Delete", "ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP"));
            entries.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ZENDEVIA.ACTOR_INDICATOR_VALUE"));
            return entries;
        }
        public override void Execute(ProcessStatus status, Process process, ProcessOutput output) {
            // Every status other than Starting returns at once, so no step below runs twice for
            // one process.
            if(status!=ProcessStatus.Starting) {
                return;
            }
            string name = process.ProcessDefinitionName;
            if(string.Equals(name, "WebCreateObjectProcess")) {
                ActorIndicatorValue value = process.Value as ActorIndicatorValue;
                if(value==null) {
                    return;
                }
                // The detail path is loaded here so that the QueryExecutor.Value calls below can
                // read the indicator through it.
                ProcessInfo info = new ProcessInfo();
                info.AddPath(new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                info.AddPath(new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                QueryExecutor.Load(value, info.Nodes);
                SlotHolder136.SetModified(value, false);
                // A value that is already linked is left unchanged. So is a value whose parent is
                // not a value group, because the group's Indicator is set together with the
                // value's.
                if(value.ActorIndicator!=null||(value.Parent as ActorIndicatorValueGroup)==null) {
                    return;
                }
                // The value and its parent group both get the indicator reached through detail,
                // detail name and indicator property.
                value.ActorIndicator = (IndicatorGroup)QueryExecutor.Value(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                (value.Parent as ActorIndicatorValueGroup).Indicator = (Indicator)QueryExecutor.Value(value, new ParameterSet(new QueryNode[] { ActorIndicatorValue.ActorIndicatorValueDetailField, ActorProperty.ActorIndicatorDetailName, PropertyValue.IndicatorProperty }));
                return;
            }
            // Any other definition name is ignored.
            if(!string.Equals(name, "Delete")) {
                return;
            }
            ActorIndicatorValueGroup group = process.Value as ActorIndicatorValueGroup;
            if(group==null) {
                return;
            }
            // Loads the group's id, actor and indicator before the checks below read them.
            ProcessInfo groupInfo = new ProcessInfo();
            groupInfo.AddField(ActorIndicatorValueGroup.ValueGroupIdName);
            groupInfo.AddField(ActorIndicatorValueGroup.ActorName);
            groupInfo.AddField(ActorIndicatorValueGroup.IndicatorName);
            QueryExecutor.Load(group, groupInfo.Nodes);
            SlotHolder136.SetModified(group, false);
            // When the group holds an indicator value, only that single record is passed on and no
            // query runs.
            if(group.IndicatorValue!=null) {
                StaticHolder022.AddItem(process, group.IndicatorValue.Definition.CreateRecord(group.IndicatorValue.Session, group.IndicatorValue.Key));
                return;
            }
            // Matches values on both the group's actor key and its indicator key; if no rows
            // match, nothing is added.
            QueryCondition condition = new QueryCondition();
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.ActorField, (QueryNode)new BooleanConstant((object)group.Actor.KeyField.Value)));
            SelfHolder063.Add(condition, new ConstantNode((QueryNode)ActorIndicatorValue.ActorIndicatorField, (QueryNode)new BooleanConstant((object)group.Indicator.KeyField.Value)));
            foreach(ProcessItem row in QueryExecutor.Find(new CodeTypeId("ZENDEVIA.ACTOR_INDICATOR_VALUE", (QueryNode)condition))) {
                StaticHolder022.AddItem(process, row.Definition.CreateRecord(row.Session, row.Key));
            }
        }
    }
}
