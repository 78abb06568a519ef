using ActivityClassifier = ActivityClassifierModels.ActivityClassifierEntity;
namespace ActivityClassifierOrdering {
    
    
    public sealed class ActivityClassifierOrderProcess : ProcessFramework.ProcessHandlerBase {
        
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetProcesses();
            actions.Add(new Entries.ProcessDescriptor("MOVE_ACTIVITY_CLASSIFIER_DOWN", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            actions.Add(new Entries.ProcessDescriptor("MOVE_ACTIVITY_CLASSIFIER_UP", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            actions.Add(new Entries.ProcessDescriptor("SWAP_ACTIVITY_CLASSIFIER_ORDER", (string)null));
            return actions;
        }
        
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetRegistrations();
            actions.Add(new Entries.ProcessDescriptor("Save", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            return actions;
        }
        
        /// <summary>A saved classifier takes the place and the neighbours the database gave it.</summary>
        public override void Execute(VCLib.Common.ProcessStatus status, VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if (status != VCLib.Common.ProcessStatus.Saved || !Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetProcessName(process), "Save")) {
                return;
            }
            ActivityClassifier saved = (ActivityClassifier)Holders.SlotHolder055.GetTarget(process);
            VCLib.Entities.DataRecord stored = VCLib.Server.EntityStore.Load(saved.Definition, saved.Key);
            foreach (VCLib.Entities.FieldKey key in new[] { ActivityClassifier.OrderNumberColumn, ActivityClassifier.PrevActivityClassifierColumn, ActivityClassifier.NextActivityClassifierColumn }) {
                saved.Fields[key.Name].Value = stored.Fields[key.Name].Value;
                saved.Fields[key.Name].AcceptChanges();
            }
        }
        
        public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            string p_ProcessName = Holders.SlotHolder071.GetProcessName(process);
            if ((Holders.StaticHolder045.AreEqual(p_ProcessName, "MOVE_ACTIVITY_CLASSIFIER_DOWN") || Holders.StaticHolder045.AreEqual(p_ProcessName, "MOVE_ACTIVITY_CLASSIFIER_UP"))) {
                PropertyName id = ActivityClassifier.PrevActivityClassifierColumn;
                if (Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetProcessName(process), "MOVE_ACTIVITY_CLASSIFIER_DOWN")) {
                    id = ActivityClassifier.NextActivityClassifierColumn;
                }
                ProcessInfo result = new ProcessInfo();
                Holders.StaticHolder156.AddField(result, ActivityClassifier.OrderNumberColumn);
                Holders.StaticHolder156.AddField(result, ActivityClassifier.ActivityClassifierIdColumn);
                Holders.SlotHolder129.AddPath(result, new ParameterSet(new QueryNode[] {
                                    id,
                                    ActivityClassifier.OrderNumberColumn}));
                Holders.SlotHolder129.AddPath(result, new ParameterSet(new QueryNode[] {
                                    id,
                                    ActivityClassifier.ActivityClassifierIdColumn}));
                ActivityClassifier account_classifier = ((ActivityClassifier)(Holders.SelfHolder004.GetKey((ActivityClassifier)Holders.SlotHolder055.GetTarget(process))));
                Holders.SelfHolder176.Load(account_classifier, result);
                Holders.SlotHolder136.Refresh(account_classifier, false);
                ActivityClassifier account_classifier_1 = (Holders.StaticHolder111.GetValue(account_classifier, id) as ActivityClassifier);
                if ((account_classifier_1 != null)) {
                    VCLib.Common.Process ascProcess = new VCLib.Common.Process("SWAP_ACTIVITY_CLASSIFIER_ORDER");
                    Holders.StaticHolder040.SetParameter(ascProcess, "AC_ID_1", Holders.SlotHolder023.ToParameterValue(Holders.SlotHolder030.GetId(account_classifier)));
                    Holders.StaticHolder040.SetParameter(ascProcess, "AC_ID_2", Holders.SlotHolder023.ToParameterValue(Holders.SlotHolder030.GetId(account_classifier_1)));
                    Holders.StaticHolder040.SetParameter(ascProcess, "AC_ORDER_1", Holders.StaticHolder111.GetValue(account_classifier, ActivityClassifier.OrderNumberColumn) as int? ?? Holders.StaticHolder017.ToInt32(Holders.SelfHolder173.GetOrder(account_classifier)));
                    Holders.StaticHolder040.SetParameter(ascProcess, "AC_ORDER_2", Holders.StaticHolder111.GetValue(account_classifier_1, ActivityClassifier.OrderNumberColumn) as int? ?? Holders.StaticHolder017.ToInt32(Holders.SelfHolder173.GetOrder(account_classifier_1)));
                    Holders.StaticHolder163.SetCompleted(ascProcess, true);
                    Holders.StaticHolder022.RunChild(process, ascProcess);
                }
                return;
            }
            if (Holders.StaticHolder045.AreEqual(p_ProcessName, "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                Holders.StaticHolder163.SetCompleted(process, true);
            }
        }
        
        public override void ExecuteSwapUpdate(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if (Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetProcessName(process), "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                Storage.DbItem dbi = Holders.StaticHolder021.GetDbItem("ZENDEVIA.ACTIVITY_CLASSIFIER", new ParameterSet(((PropertyName)(ActivityClassifier.OrderNumberColumn))));
                System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken);
                System.Data.IDbTransaction ctx = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
                System.Data.IDbCommand command = Holders.SelfHolder045.CreateCommand(Holders.SelfHolder059.GetDefaultConnection());
                try {
                    Holders.SelfHolder044.SetTransaction(command, ctx);
                    Holders.SelfHolder016.SetConnection(command, Holders.SelfHolder100.GetConnection(ctx));
                    Holders.StaticHolder102.SetCommandType(command, System.Data.CommandType.Text);
                    Holders.StaticHolder014.SetCommandTimeout(command, Holders.SlotHolder090.GetCommandTimeout());
                    Holders.StaticHolder134.SetCommandText(command, Holders.StaticHolder137.Format("UPDATE {0} SET {1} = {2} WHERE {3} = \'{4}\';\r\nUPDATE {5} SET {6} = {7} WHERE {8} = \'{9}\';", new object[] {
                                        Holders.StaticHolder069.GetQualifiedName(Holders.SlotHolder038.GetTable(Holders.SelfHolder056.GetColumn(dbi))), 
                                        Holders.StaticHolder076.GetColumnName(Holders.SelfHolder056.GetColumn(dbi)), 
                                        ToSqlNumber(Holders.StaticHolder096.GetParameter(process, "AC_ORDER_2")), 
                                        Holders.StaticHolder076.GetColumnName(Holders.SelfHolder056.GetColumn(Holders.SelfHolder033.GetKeyItem(Holders.SelfHolder118.GetOwner(dbi)))), 
                                        ToSqlText(Holders.StaticHolder096.GetParameter(process, "AC_ID_1")), 
                                        Holders.StaticHolder069.GetQualifiedName(Holders.SlotHolder038.GetTable(Holders.SelfHolder056.GetColumn(dbi))), 
                                        Holders.StaticHolder076.GetColumnName(Holders.SelfHolder056.GetColumn(dbi)), 
                                        ToSqlNumber(Holders.StaticHolder096.GetParameter(process, "AC_ORDER_1")), 
                                        Holders.StaticHolder076.GetColumnName(Holders.SelfHolder056.GetColumn(Holders.SelfHolder033.GetKeyItem(Holders.SelfHolder118.GetOwner(dbi)))), 
                                        ToSqlText(Holders.StaticHolder096.GetParameter(process, "AC_ID_2"))}));
                    Holders.SelfHolder097.Execute(command, ExecuteScalarMode.NonQuery, cancellationToken);
                }
                finally {
                    if ((command != null)) {
                        Holders.StaticHolder114.Dispose(command);
                    }
                }
            }
        }
        
        private static object ToSqlNumber(object value) {
            return System.Convert.ToInt32(value);
        }
        
        private static string ToSqlText(object value) {
            return System.Convert.ToString(value).Replace("'", "''");
        }
        
        public override void BuildKernelInsert(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if (Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetProcessName(process), "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>> parameters = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>>();
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>> inputFields = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>();
                System.Collections.Generic.List<object> accountClassifierIDs = new System.Collections.Generic.List<object>(1);
                accountClassifierIDs.Add(Holders.StaticHolder096.GetParameter(process, "AC_ID_1"));
                accountClassifierIDs.Add(Holders.StaticHolder096.GetParameter(process, "AC_ID_2"));
                inputFields.Add("ZENDEVIA.ACTIVITY_CLASSIFIER", accountClassifierIDs);
                parameters.Add("KERNEL_INSERT", inputFields);
                Holders.SelfHolder095.AddResult(output, process, Holders.SlotHolder114.Serialize(parameters));
            }
        }
    }
}
