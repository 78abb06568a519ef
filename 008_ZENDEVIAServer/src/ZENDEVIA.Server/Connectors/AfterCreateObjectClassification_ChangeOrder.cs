/*
 * Moves an activity classifier one place up or down in its ordering by swapping order numbers with
 * its neighbour, and keeps a saved classifier in step with the database. A move loads the
 * classifier's previous neighbour (up) or next neighbour (down). If that neighbour exists, the
 * move adds a SWAP_ACTIVITY_CLASSIFIER_ORDER sub-process carrying both ids and both order numbers.
 * ExecuteSwapUpdate turns that sub-process into two UPDATE statements that write the order numbers
 * crosswise inside the current transaction, and BuildKernelInsert reports the two ids as JSON.
 * After a Save, Execute copies the stored order number and neighbour links back onto the saved
 * object.
 */
using System;
using Newtonsoft.Json;
using VCLib.Server;
using ActivityClassifier = ActivityClassifierModels.ActivityClassifierEntity;
namespace ActivityClassifierOrdering {
    
    
    public sealed class ActivityClassifierOrderProcess : ProcessFramework.ProcessHandlerBase {
        
        /// <summary>
        /// Unlike the two move processes, the swap descriptor has a null entity name;
        /// ExecuteProcess creates it only as a sub-process of a move.
        /// </summary>
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetProcesses();
            actions.Add(new Entries.ProcessDescriptor("MOVE_ACTIVITY_CLASSIFIER_DOWN", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            actions.Add(new Entries.ProcessDescriptor("MOVE_ACTIVITY_CLASSIFIER_UP", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            actions.Add(new Entries.ProcessDescriptor("SWAP_ACTIVITY_CLASSIFIER_ORDER", (string)null));
            return actions;
        }
        
        /// <summary>
        /// Subscribing to Save on the classifier entity is what makes Execute run after a
        /// classifier is saved.
        /// </summary>
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetRegistrations() {
            System.Collections.Generic.List<Entries.ProcessDescriptor> actions = base.GetRegistrations();
            actions.Add(new Entries.ProcessDescriptor("Save", "ZENDEVIA.ACTIVITY_CLASSIFIER"));
            return actions;
        }
        
        /// <summary>A saved classifier takes the place and the neighbours the database gave it.</summary>
        public override void Execute(VCLib.Common.ProcessStatus status, VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            // Only the Saved status of a Save gets through; every other status or process returns
            // without touching the object.
            if (status != VCLib.Common.ProcessStatus.Saved || !string.Equals(process.ProcessDefinitionName, "Save")) {
                return;
            }
            ActivityClassifier saved = (ActivityClassifier)process.Value;
            VCLib.Entities.DataRecord stored = VCLib.Server.EntityStore.Load(saved.Definition, saved.Key);
            foreach (VCLib.Entities.FieldKey key in new[] { ActivityClassifier.OrderNumberColumn, ActivityClassifier.PrevActivityClassifierColumn, ActivityClassifier.NextActivityClassifierColumn }) {
                saved.Fields[key.Name].Value = stored.Fields[key.Name].Value;
                // AcceptChanges marks the copied fields as unchanged, so the values read from the
                // store are not treated as pending edits on the saved object.
                saved.Fields[key.Name].AcceptChanges();
            }
        }
        
        public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            string p_ProcessName = process.ProcessDefinitionName;
            if ((string.Equals(p_ProcessName, "MOVE_ACTIVITY_CLASSIFIER_DOWN") || string.Equals(p_ProcessName, "MOVE_ACTIVITY_CLASSIFIER_UP"))) {
                // Up swaps with the previous classifier and down swaps with the next; id is the
                // link column that both query paths below follow.
                PropertyName id = ActivityClassifier.PrevActivityClassifierColumn;
                if (string.Equals(process.ProcessDefinitionName, "MOVE_ACTIVITY_CLASSIFIER_DOWN")) {
                    id = ActivityClassifier.NextActivityClassifierColumn;
                }
                ProcessInfo result = new ProcessInfo();
                result.AddField(ActivityClassifier.OrderNumberColumn);
                result.AddField(ActivityClassifier.ActivityClassifierIdColumn);
                // The two paths follow the link and fetch the neighbour's order number and id in
                // the same load as the classifier's own fields.
                result.AddPath(new ParameterSet(new QueryNode[] {
                                    id,
                                    ActivityClassifier.OrderNumberColumn}));
                result.AddPath(new ParameterSet(new QueryNode[] {
                                    id,
                                    ActivityClassifier.ActivityClassifierIdColumn}));
                ActivityClassifier account_classifier = ((ActivityClassifier)(Holders.SelfHolder004.GetKey((ActivityClassifier)process.Value)));
                QueryExecutor.Load(account_classifier, result.Nodes);
                Holders.SlotHolder136.Refresh(account_classifier, false);
                ActivityClassifier account_classifier_1 = (QueryExecutor.Value(account_classifier, id) as ActivityClassifier);
                // A null neighbour means the classifier is already first (up) or last (down), so
                // no swap sub-process is added and the move does nothing.
                if ((account_classifier_1 != null)) {
                    VCLib.Common.Process ascProcess = new VCLib.Common.Process("SWAP_ACTIVITY_CLASSIFIER_ORDER");
                    ascProcess["AC_ID_1"] = account_classifier.ActivityClassifierId().Value;
                    ascProcess["AC_ID_2"] = account_classifier_1.ActivityClassifierId().Value;
                    // The loaded value is used when it is an int; otherwise the entity's own
                    // OrderNumber is converted. For example, moving a classifier with order 3 up
                    // past one with order 2 gives AC_ORDER_1 = 3 and AC_ORDER_2 = 2.
                    ascProcess["AC_ORDER_1"] = QueryExecutor.Value(account_classifier, ActivityClassifier.OrderNumberColumn) as int? ?? Convert.ToInt32(account_classifier.OrderNumber().Value);
                    ascProcess["AC_ORDER_2"] = QueryExecutor.Value(account_classifier_1, ActivityClassifier.OrderNumberColumn) as int? ?? Convert.ToInt32(account_classifier_1.OrderNumber().Value);
                    // The sub-process is marked processed before it is attached; a swap that
                    // arrives as a top-level process is marked in the branch below.
                    ascProcess.IsProcessed = true;
                    process.AddSubProcess(ascProcess);
                }
                return;
            }
            if (string.Equals(p_ProcessName, "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                process.IsProcessed = true;
            }
        }
        
        public override void ExecuteSwapUpdate(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if (string.Equals(process.ProcessDefinitionName, "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                // dbi stands for the order-number column, and its Definition gives the table and
                // the key column used in both WHERE clauses.
                Storage.DbItem dbi = Holders.StaticHolder021.GetDbItem("ZENDEVIA.ACTIVITY_CLASSIFIER", new ParameterSet(((PropertyName)(ActivityClassifier.OrderNumberColumn))));
                System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken);
                // Running the command on this transaction's connection makes the two updates
                // commit or roll back together with the rest of the process.
                System.Data.IDbTransaction ctx = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
                System.Data.IDbCommand command = DbSession.Current.Connection.CreateCommand();
                try {
                    command.Transaction = ctx;
                    command.Connection = ctx.Connection;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandTimeout = DbSession.Current.Connection.CommandTimeout;
                    // The orders are written crosswise: with AC_ORDER_1 = 3 and AC_ORDER_2 = 2,
                    // the first row gets 2 and the second row gets 3, which completes the swap.
                    command.CommandText = string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = \'{4}\';\r\nUPDATE {5} SET {6} = {7} WHERE {8} = \'{9}\';", new object[] {
                                        EntityStore.TableOf(dbi.Definition), 
                                        EntityStore.Quote(dbi.Name), 
                                        ToSqlNumber(process["AC_ORDER_2"]), 
                                        EntityStore.Quote(Holders.SelfHolder033.GetKeyItem(dbi.Definition).Name), 
                                        ToSqlText(process["AC_ID_1"]), 
                                        EntityStore.TableOf(dbi.Definition), 
                                        EntityStore.Quote(dbi.Name), 
                                        ToSqlNumber(process["AC_ORDER_1"]), 
                                        EntityStore.Quote(Holders.SelfHolder033.GetKeyItem(dbi.Definition).Name), 
                                        ToSqlText(process["AC_ID_2"])});
                    Holders.SelfHolder097.Execute(command, ExecuteScalarMode.NonQuery, cancellationToken);
                }
                finally {
                    if ((command != null)) {
                        command.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Convert.ToInt32 throws on non-numeric or out-of-range input, so only an integer is
        /// formatted into the statement.
        /// </summary>
        private static object ToSqlNumber(object value) {
            return System.Convert.ToInt32(value);
        }
        
        /// <summary>
        /// Doubling each single quote keeps the id inside its quoted SQL literal.
        /// </summary>
        private static string ToSqlText(object value) {
            return System.Convert.ToString(value).Replace("'", "''");
        }
        
        /// <summary>
        /// The result has the shape {"KERNEL_INSERT":{"ZENDEVIA.ACTIVITY_CLASSIFIER":[id1,id2]}},
        /// listing both swapped classifiers.
        /// </summary>
        public override void BuildKernelInsert(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if (string.Equals(process.ProcessDefinitionName, "SWAP_ACTIVITY_CLASSIFIER_ORDER")) {
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>> parameters = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>>();
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>> inputFields = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<object>>();
                System.Collections.Generic.List<object> accountClassifierIDs = new System.Collections.Generic.List<object>(1);
                accountClassifierIDs.Add(process["AC_ID_1"]);
                accountClassifierIDs.Add(process["AC_ID_2"]);
                inputFields.Add("ZENDEVIA.ACTIVITY_CLASSIFIER", accountClassifierIDs);
                parameters.Add("KERNEL_INSERT", inputFields);
                output.SetResult(process, JsonConvert.SerializeObject(parameters));
            }
        }
    }
}
