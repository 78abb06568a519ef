/*
 * When WebCreateObjectProcess has inserted a new activity value plan's properties, this handler
 * loads the begin and end dates of the activity's settings sets. If exactly one set's date range
 * covers the plan's date, that set becomes the plan item. If no set or more than one set covers
 * the date, the plan item is left unset.
 */
using System.Linq;
using System;
using VCLib.Server;
using ActivityPlanItem = ActivitySettings.ActivitySettingsSet;

namespace ActivityValuePlanProcesses {
    
    
    internal class WebCreateObjectPlanProcess : ProcessFramework.ProcessHandlerBase {
        
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetRegistrations();
            // Registering on WebCreateObjectProcess for the value-plan entity routes that
            // process's status events to Execute.
            actions.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ZENDEVIA.ACTIVITY_VALUE_PLAN"));
            return actions;
        }

        public override void Execute(ProcessStatus status, VCLib.Common.Process process, VCLib.Common.ProcessOutput eventArgs) {
            // Acting only at NewObjectPropertiesInserted means the plan's own fields, including
            // PlanDate, are already set when the settings sets are matched.
            if (((status == ProcessStatus.NewObjectPropertiesInserted) 
                        && string.Equals(process.ProcessDefinitionName, "WebCreateObjectProcess"))) {
                ActivityValuePlans.ActivityValuePlan avp = process.Value as ActivityValuePlans.ActivityValuePlan;
                if ((avp != null)) {
                    ProcessInfo sw = new ProcessInfo();
                    // Each path starts at the plan, follows its activity to the activity's
                    // settings sets, and loads one date per set, so both range ends are available
                    // without further loads.
                    sw.AddPath(new ParameterSet(new QueryNode[] {
                                        ActivityValues.ActivityValue.ActivityKey, Activities.ActivityEntity.ActivitySettingsSetsField, ActivityPlanItem.DateBeginKey}));
                    sw.AddPath(new ParameterSet(new QueryNode[] {
                                        ActivityValues.ActivityValue.ActivityKey, Activities.ActivityEntity.ActivitySettingsSetsField, ActivityPlanItem.DateEndKey}));
                    QueryExecutor.Load(avp, sw.Nodes);
                    Holders.SlotHolder136.Refresh(avp, false);
                    // A plan without an activity has no settings sets to match, so PlanItem stays
                    // untouched.
                    if ((avp.Activity != null)) {
                        // A null begin or end leaves that side of the range open, and the
                        // comparisons use the date part only, so a set ending on the plan's day
                        // still matches.
                        System.Collections.Generic.IEnumerable<ActivityPlanItem> plans = avp.Activity.ActivitySettingsSets.Cast<ActivityPlanItem>().Where<ActivityPlanItem>((planItem) => ((planItem.DateBegin.Value == null) 
                                        || (((DateTime)planItem.DateBegin.Value).Date <= ((DateTime)avp.PlanDate.Value).Date)) 
                                        && ((planItem.DateEnd.Value == null) 
                                        || (((DateTime)planItem.DateEnd.Value).Date >= ((DateTime)avp.PlanDate.Value).Date)));
                        // Take(2) stops counting after a second match. If the plan date falls
                        // inside two sets' ranges, the count is 2 and the plan item is left unset,
                        // just as when nothing matches.
                        if ((plans.Take(2).Count() == 1)) {
                            avp.PlanItem = plans.FirstOrDefault();
                        }
                    }
                }
            }
        }
    }
}
