/*
 * Keeps derived attributes of related objects up to date when the objects they depend on are saved
 * or deleted, driven by active actualization settings and their trigger entities.
 * LoadActualizationInfos builds a map from an observed entity class code to its CalcParameters,
 * and GetRegistrations subscribes to Save and Delete for every key in that map. Execute gathers
 * the matching parameters when such a Save or Delete starts, then queues an ActualizeObjectProcess
 * for each referenced object once it finishes. RunProcess and ExecuteActualization handle that
 * process and the bulk ActualizeAllObjectsProcess, which queues one object process per row of a
 * setting's target class.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using VCLib.Common;
using VCLib.Common.ObjectEntity;
using VCLib.Common.ExpressionEvaluation;
using VCLib.Common.ObjectEntity.Filters;
using ORG.Server;
using IxbeVel.Server;
using ORG.Security.Server;
using ORG.Common.ObjectEntity;
using VCLib.Server.API;
using ZENDEVIA.Entities;
using CalcModels;
using ActualizableObject = ActualizationTriggerEntities.ActualizationTriggerEntity;
using ActualizationSettings = ActualInformationSettings.ActualInformationSetting;

namespace Actualization
{
    internal class ActualizationSettingsHolder : ActualizationHolderBase
    {
        /// <summary>
        /// Maps an entity class code (CalcParameters.PrimaryKey) to every parameter set observing
        /// that class; replaced as a whole on each load.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentBag<CalcParameters>> _updateWithDependencies;

        /// <summary>
        /// Points at the most recently constructed holder, since each constructor call overwrites
        /// it.
        /// </summary>
        public static ActualizationSettingsHolder Instance;
        
        public  ActualizationSettingsHolder():base("Холдер настроек актуализации информации")
        {
            Instance = this;
        }

        protected override void LoadActualizationInfos()
        {
            ConcurrentDictionary<string, ConcurrentBag<CalcParameters>> dct = new ConcurrentDictionary<string, ConcurrentBag<CalcParameters>>();

            // Selects trigger entities whose linked setting is active, with all attributes of that
            // setting loaded.
            CodeTypeId actHolderObjectsFlt = new CodeTypeId("ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY",
                                                            new ConstantNode(new ParameterSet(new QueryNode[] { ActualizableObject.ActualInformationSettingColumn, ActualizationSettings.IsActiveColumn }),
                                                                             new BooleanConstant(true)));
            actHolderObjectsFlt.AttachProcess(new ProcessInfo(PropertyName.AllAttrs));
            actHolderObjectsFlt.Fields.Add(new ParameterSet(new QueryNode[] { ActualizableObject.ActualInformationSettingColumn, PropertyName.AllAttrs }));

            foreach (ActualizableObject act_holder in actHolderObjectsFlt.Execute())
            {
                var info = new CalcParameters(act_holder);
                // a setting's trigger whose entity is not chosen yet observes nothing
                if (info.PrimaryKey == null)
                    continue;
                // The first parameter set for a code creates its bag and later ones are appended,
                // so two triggers observing the same class give one key holding a bag of two.
                dct.AddOrUpdate(info.PrimaryKey, new ConcurrentBag<CalcParameters> { info }, (f, x) =>
                {
                    x.Add(info);
                    return x;
                });
            }
            // Assigned only after the loop, so the field never exposes a half-built map.
            _updateWithDependencies = dct;
        }

        protected override void UnloadActualizationInfos()
        {
            // GetRegistrations reads these keys, so after unloading only the two fixed Save
            // registrations remain until the next load.
            _updateWithDependencies.Clear();
        }
        
        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> list = base.GetProcesses();
            list.Add(new ProcessDescriptor("ActualizeObjectProcess", (string)null));
            list.Add(new ProcessDescriptor("ActualizeAllObjectsProcess", (string)null));
            return list;
        }

        public override List<ProcessDescriptor> GetRegistrations()
        {
            List<ProcessDescriptor> list = base.GetRegistrations();
            list.Add(new ProcessDescriptor("Save", "ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY"));
            list.Add(new ProcessDescriptor("Save", "ZENDEVIA.ACTUAL_INFORMATION_SETTING"));
            // Subscribing to Save and Delete for each observed class code is what lets Execute see
            // changes to those objects.
            foreach (var key in _updateWithDependencies.Keys)
            {
                list.Add(new ProcessDescriptor("Save", key));
                list.Add(new ProcessDescriptor("Delete", key));
            }

            return list;
        }
        
        public override void RunProcess(Process p, ProcessOutput pOut)
        {
            string codeProcess = p.ProcessDefinitionName;
            if (string.Equals(codeProcess, "ActualizeObjectProcess"))
            {
                if (p.Value is ProcessItem)
                {
                    // Callers that already attached the parameters (the bulk run and Execute's
                    // Finished step) skip this scan.
                    if (p["ActualizationInfosParam"] == null)
                    {
                        HashSet<CalcParameters> infs = new HashSet<CalcParameters>();
                        foreach (ConcurrentBag<CalcParameters> inf in _updateWithDependencies.Values)
                        {
                            foreach (var up in inf)
                            {
                                // Keeps a parameter set only if the class its Mode path reaches
                                // from the observed class has a type matching the queued object.
                                if (up.Mode.ResolveClass(EntityClass.Get(up.PrimaryKey)).Definition.Type.IsInstanceOfType(p.Value))
                                    infs.Add(up);
                            }
                        }
                        p["ActualizationInfosParam"] = infs;
                    }
                    ProcessQueue.Enqueue(p, true);
                }
                return;
            }
            // Anything other than the two actualization processes is ignored here.
            if (!string.Equals(codeProcess, "ActualizeAllObjectsProcess")) return;

            ProcessInfo attrs = new ProcessInfo();
            attrs.AddField(ActualizationSettings.MainEntityColumn);
            attrs.AddField(ActualizationSettings.AttributeEntitiesColumn);

            // A per-setting process loads the MainEntity and AttributeEntities values that
            // ExecuteActualization reads, then is queued.
            var settings = p.Value as ActualizationSettings;
            if (settings != null)
            {
                settings.LoadAttributes(attrs);
                settings.SaveToLocalCache(false);
                ProcessQueue.Enqueue(p, true);
                return;
            }

            // With no setting given, one process is built per active setting and all are submitted
            // as a single pack, with failures routed to AddPackMainActOperErrorHandling.
            CodeTypeId fltAct = new CodeTypeId("ZENDEVIA.ACTUAL_INFORMATION_SETTING",
                                               new ConstantNode(ActualizationSettings.IsActiveColumn, new BooleanConstant(true)));
            fltAct.AttachProcess(attrs);

            var lst = new List<Process>();
            foreach (ActualizationSettings act_obj in fltAct.Execute())
            {
                var p1 = new Process("ActualizeAllObjectsProcess", act_obj);
                lst.Add(p1);
            }

            Server.AddProcessesPackToProcessing(Server.CreatePack(lst, false, null), null, null,
                                                new ErrorHandlingMethod(AddPackMainActOperErrorHandling), null);
        }

        public override void ExecuteActualization(Process p, ProcessOutput pOut)
        {
            string codeProcess = p.ProcessDefinitionName;
            if (string.Equals(codeProcess, "ActualizeObjectProcess"))
            {
                var objectInfo = p.Value as ProcessItem;
                if (objectInfo == null) return;

                // Relies on ActualizationInfosParam having been set by RunProcess or by whichever
                // process created this one.
                var bag = (HashSet<CalcParameters>)p["ActualizationInfosParam"];
                var attrs = new ProcessInfo();
                // Loads each parameter set's SecondaryKey attribute on the target object.
                attrs.AddRange(new AttributeSet(bag.Select(foo => new ParameterSet(new AttributeRef(foo.SecondaryKey))).ToArray()));

                // Works on the current version, refreshed from storage, so the relation is built
                // from up-to-date values.
                objectInfo = objectInfo.GetCurrentVersion();
                objectInfo.Refresh();
                objectInfo.LoadAttributes(attrs);
                objectInfo.SaveToLocalCache(false);

                foreach (var inf in bag)
                {
                    // Relates the SecondaryKey attribute to the object's current Label value for
                    // every parameter set in the bag.
                    objectInfo.AddAttrRelation(new AttributeRef(inf.SecondaryKey), objectInfo.GetValue(inf.Label));
                }
                // The object's own process is queued so the new relations are persisted.
                ProcessQueue.Enqueue(objectInfo.ToProcess());
                return;
            }
            if (!string.Equals(codeProcess, "ActualizeAllObjectsProcess")) return;

            var settings = p.Value as ActualizationSettings;
            if (settings == null) return;

            // MainEntity holds the target class code that Execute writes when the host trigger is
            // saved.
            EntityClass targetClass = EntityClass.Get((string)settings.MainEntity.Value);
            var condition = new TableCondition(targetClass.Code, null);
            // Reads keys without waiting on locks, at the cost of possibly seeing uncommitted
            // rows.
            condition.IsolationLevel = IsolationLevel.ReadUncommitted;
            // Only the key column is fetched, which is why values[0] is the key below.
            condition.Field = new NodeList(new QueryNode[] { new AttributeRef(targetClass.KeyAttribute.Name) });
            condition.AddOrder(new AttributeRef(targetClass.KeyAttribute.Name), false);

            HashSet<CalcParameters> infs = new HashSet<CalcParameters>();
            // Parameters registered under every class in the observed class's hierarchy are merged
            // into one set.
            foreach (EntityClass act in EntityClass.Get((string)settings.AttributeEntities.Value).GetClassHierarchy())
            {
                ConcurrentBag<CalcParameters> inf;
                if (_updateWithDependencies.TryGetValue(act.Code, out inf))
                {
                    foreach (var up in inf)
                    {
                        infs.Add(up);
                    }
                }
            }

            List<Process> pp = new List<Process>();
            using (var query = new QueryCommand(condition))
            {
                using (IDataReader reader = query.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        var proc = new Process("ActualizeObjectProcess", targetClass.FromKey(values[0]));
                        // Every row's process shares this one set instance instead of getting a
                        // copy.
                        proc["ActualizationInfosParam"] = infs;
                        pp.Add(proc);
                    }
                }
            }

            // Queued in parallel, so the queue order need not follow the key order of the query.
            Parallel.ForEach(pp, (el) => ProcessQueue.Enqueue(el));
        }

        public override void Execute(ProcessStatus status, Process p, ProcessOutput pOut)
        {
            // a setting is saved with its host trigger
            object target = p.Value is ActualizationSettings setting ? setting.ActualizationTriggerEntityLink : p.Value;
            // Either a trigger saved directly or the host trigger of a saved setting.
            var actObj = target as ActualizableObject;
            if (actObj != null)
            {
                // Since && binds tighter than ||, the last clause skips only a path that is both
                // unchanged and null; a path just changed to null still goes on.
                if (status != ProcessStatus.Started
                    || !string.Equals(p.ProcessDefinitionName, "Save")
                    || !actObj.PathToObject.IsChanged && actObj.PathToObject.Value == null)
                    return;

                ProcessInfo attrs = new ProcessInfo();
                attrs.AddField(ActualizableObject.IsAttributeHostColumn);
                attrs.AddField(ActualizableObject.PathToObjectColumn);
                attrs.AddField(ActualizableObject.EntitiesColumn);
                attrs.AddField(ActualizableObject.ActualInformationSettingColumn);
                actObj.LoadAttributes(attrs);
                actObj.SaveToLocalCache(false);

                // Only host triggers fill in their setting's class fields.
                if (!(actObj.IsAttributeHost.Value is true)) return;

                ParameterSet path = ParameterSet.Parse((string)actObj.PathToObject.Value);
                EntityClass observedClass = EntityClass.Get((string)actObj.Entities.Name.Value);
                // The target class is where the parsed path leads when resolved from the observed
                // class.
                EntityClass targetClass = path.ResolveClass(observedClass);

                // Copies target and source class codes and captions into the linked setting, so
                // the bulk run later knows which class to scan and whose parameters to apply.
                actObj.ActualInformationSettingLink["TargetClassCaption"].SetValue(targetClass.Metadata.Caption.Text);
                actObj.ActualInformationSettingLink.MainEntity.SetValue(targetClass.Code);
                actObj.ActualInformationSettingLink.AttributeEntities.SetValue(actObj.Entities.Name.Value);
                actObj.ActualInformationSettingLink["SourceClassCaption"].SetValue(observedClass.Metadata.Caption.Text);
                return;
            }

            var objectInfo = target as ProcessItem;
            // Any other value is an ordinary observed object from the per-class Save or Delete
            // registrations.
            if (objectInfo == null) return;

            string codeProcess;
            switch (status)
            {
                case ProcessStatus.Started:
                    codeProcess = p.ProcessDefinitionName;
                    if (!string.Equals(codeProcess, "Save") && !string.Equals(codeProcess, "Delete")) return;

                    // Parameters are gathered across the object's class hierarchy, so ones keyed
                    // by any class in it apply.
                    HashSet<CalcParameters> infs = new HashSet<CalcParameters>();
                    foreach (EntityClass act in EntityClass.Get(objectInfo.DataName).GetClassHierarchy())
                    {
                        ConcurrentBag<CalcParameters> inf;
                        if (_updateWithDependencies.TryGetValue(act.Code, out inf))
                        {
                            foreach (var up in inf)
                            {
                                infs.Add(up);
                            }
                        }
                    }
                    // Stored on the process so the Finished step reuses the same set.
                    p["ActualizationInfosParam"] = infs;

                    ProcessInfo attrs = new ProcessInfo();
                    // Loads the Mode paths before the Save or Delete runs so GetReferencedItem can
                    // resolve the referenced objects at Finished.
                    attrs.AddRange(new AttributeSet(infs.Select(foo => foo.Mode).ToArray()));
                    objectInfo.LoadAttributes(attrs);
                    objectInfo.SaveToLocalCache(false);
                    return;

                case ProcessStatus.Finished:
                    codeProcess = p.ProcessDefinitionName;
                    if (!string.Equals(codeProcess, "Save") && !string.Equals(codeProcess, "Delete")) return;

                    // Follow-up processes are attached as sub-processes of the successor process.
                    Process nextProcess = p.GetSuccessorProcess(true);
                    var bag = (HashSet<CalcParameters>)p["ActualizationInfosParam"];
                    foreach (var inf in bag)
                    {
                        var proc = new Process("ActualizeObjectProcess", objectInfo.GetReferencedItem(inf.Mode));
                        // The kind of change is passed on under KERNEL_INSERT, KERNEL_UPDATE or
                        // KERNEL_DELETE.
                        if (string.Equals(p.ProcessDefinitionName, "Save") && objectInfo.IsNew)
                        {
                            proc["KERNEL_INSERT"] = objectInfo;
                        }
                        else if (string.Equals(p.ProcessDefinitionName, "Save") && !objectInfo.IsNew)
                        {
                            proc["KERNEL_UPDATE"] = objectInfo;
                        }
                        else
                        {
                            // On Delete, the SecondaryKey attribute reached through Mode is set to
                            // null.
                            objectInfo.SetValue(new ParameterSet(new QueryNode[] { inf.Mode, new AttributeRef(inf.SecondaryKey) }), null);
                            proc["KERNEL_DELETE"] = objectInfo;
                        }
                        nextProcess.AddSubProcess(proc);
                        // Passing the bag on means RunProcess will not rescan the map for this
                        // process.
                        proc["ActualizationInfosParam"] = bag;
                    }
                    return;
            }
        }

        /// <summary>
        /// Writes the exception's message prefix and this holder's message code to the server's
        /// default message protocol.
        /// </summary>
        private void AddPackMainActOperErrorHandling(Exception e)
        {
            ORG.Server.Current.SaveDefaultMessageProtocol(ErrorHandling.MessageProtocolAnalyzer.MessagePrefix(e), ErrorHandling.MessageProtocolAnalyzer.MessageCode(GetType()).Code);
        }
    }
}
