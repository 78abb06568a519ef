using System.Linq;
using ActivityPlanItem = ActivitySettings.ActivitySettingsSet;

namespace ActivityValuePlanProcesses {
    
    
    internal class WebCreateObjectPlanProcess : ProcessFramework.ProcessHandlerBase {
        
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetRegistrations();
            actions.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ZENDEVIA.ACTIVITY_VALUE_PLAN"));
            return actions;
        }

        public override void Execute(ProcessStatus status, VCLib.Common.Process process, VCLib.Common.ProcessOutput eventArgs) {
            if (((status == ProcessStatus.NewObjectPropertiesInserted) 
                        && Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetProcessName(process), "WebCreateObjectProcess"))) {
                ActivityValuePlans.ActivityValuePlan avp = Holders.SlotHolder055.GetTarget(process) as ActivityValuePlans.ActivityValuePlan;
                if ((avp != null)) {
                    ProcessInfo sw = new ProcessInfo();
                    Holders.SlotHolder129.AddPath(sw, new ParameterSet(new QueryNode[] {
                                        ActivityValues.ActivityValue.ActivityKey, Activities.ActivityEntity.ActivitySettingsSetsField, ActivityPlanItem.DateBeginKey}));
                    Holders.SlotHolder129.AddPath(sw, new ParameterSet(new QueryNode[] {
                                        ActivityValues.ActivityValue.ActivityKey, Activities.ActivityEntity.ActivitySettingsSetsField, ActivityPlanItem.DateEndKey}));
                    Holders.SelfHolder176.Load(avp, sw);
                    Holders.SlotHolder136.Refresh(avp, false);
                    if ((Holders.SelfHolder093.GetActivity(avp) != null)) {
                        System.Collections.Generic.IEnumerable<ActivityPlanItem> plans = Holders.StaticHolder109.GetPlanItems(Holders.SelfHolder093.GetActivity(avp)).Cast<ActivityPlanItem>().Where<ActivityPlanItem>((planItem) => (Holders.SelfHolder168.IsNull(Holders.StaticHolder157.GetStartDate(planItem)) 
                                        || Holders.SelfHolder070.IsOnOrBefore(Holders.SelfHolder046.GetDate(Holders.StaticHolder157.GetStartDate(planItem)), Holders.SelfHolder046.GetDate(Holders.StaticHolder119.GetPlanDate(avp)))) 
                                        && (Holders.SelfHolder168.IsNull(Holders.StaticHolder157.GetEndDate(planItem)) 
                                        || Holders.SelfHolder070.IsOnOrAfter(Holders.SelfHolder046.GetDate(Holders.StaticHolder157.GetEndDate(planItem)), Holders.SelfHolder046.GetDate(Holders.StaticHolder119.GetPlanDate(avp)))));
                        if ((plans.Take(2).Count() == 1)) {
                            Holders.SlotHolder089.SetPlanItem(avp, plans.FirstOrDefault());
                        }
                    }
                }
            }
        }
    }
}
