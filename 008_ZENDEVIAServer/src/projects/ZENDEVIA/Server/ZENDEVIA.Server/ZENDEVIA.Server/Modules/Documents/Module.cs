/*
 * Hooks entity-creation events and runs a document-building process. For the four registered
 * entity codes, `Execute` acts when an item is saved. It applies a "key" parameter to the item,
 * or, for an employee, assigns the single staff position matching an organization and type name.
 * `ExecuteProcess` loads the settings records whose entity name equals the document's key and
 * makes three passes over their matching specification fields, all through the same
 * `isSettingsMatch` filter. The passes first build load info, then create or reuse preview groups
 * and child items, and finally fill each group's preview items from queried child rows. The
 * dictionary `templateTypes` and each child's `IsCurrent` flag carry state from one phase to the
 * next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using Holders;
using HolderItem = DocumentSettingsModel.DocumentSettings;
using ProcessFields = DocumentSpecifications.DocumentSpecificationSetting;
using MappingRule = DocumentSpecification.DocumentSpecificationSettingItem;
using ParameterEntry = DocumentSettingsParameterModel.DocumentSettingsParameter;
using ProcessObject = Documents.Document;
using ProcessStep = App.DocumentPreviewGroups.DocumentPreviewGroup;
using StepInput = DocumentPreviewModel.DocumentPreviewItem;
using ChildProcess = DocumentItems.DocumentItem;
using PositionRecord = StaffPositions.StaffPosition;
using StaffPosition = StaffPositionTypes.StaffPositionType;
using FirstKeyedItem = ActorCodes.ActorCode;
using SecondKeyedItem = ActorAddresses.ActorAddress;
using ThirdKeyedItem = ActorContacts.ActorContact;
using StaffPositionItem = App.Personnel.Employee;
using EntityCollection = VCLib.Entities.EntityCollection;

namespace DocumentWorkflow
{
    internal partial class CreateDocumentProcess : ProcessFramework.ProcessHandlerBase
    {
        /// <summary>
        /// Keeps the base registrations and adds four entries, each pairing
        /// "WebCreateObjectProcess" with an entity code. `Execute` tells the resulting items apart
        /// only by their runtime type.
        /// </summary>
        public override List<Entries.ProcessDescriptor> GetRegistrations()
        {
            var triggers = base.GetRegistrations();

            triggers.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ORG.ACTOR_CODE"));
            triggers.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ORG.ACTOR_ADDRESS"));
            triggers.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ZENDEVIA.EMPLOYEE"));
            triggers.Add(new Entries.ProcessDescriptor("WebCreateObjectProcess", "ORG.ACTOR_CONTACT"));

            return triggers;
        }

        /// <summary>
        /// The code added here must stay equal to the string that `ExecuteProcess` compares
        /// against; otherwise the process is registered but never does any work.
        /// </summary>
        public override List<Entries.ProcessDescriptor> GetProcesses()
        {
            var triggers = base.GetProcesses();

            triggers.Add(new Entries.ProcessDescriptor("CREATE_DOCUMENT_PROCESS", (string)null));

            return triggers;
        }

        /// <summary>
        /// Only the `Saved` status does anything; every other status returns without changes. `uid`
        /// is declared up front because `TryParse` fills it by reference.
        /// </summary>
        public override void Execute(ProcessStatus type, Process process, ProcessOutput output)
        {
            Guid uid = default(Guid);
            if (type == ProcessStatus.Saved)
            {
                var trigger = (ProcessItem)SlotHolder055.GetProcessItem(process);
                var key = StaticHolder096.GetParameter(process, "key") as string;
                // Without a string "key" parameter nothing is set, and that includes the employee
                // branch, which uses the key as the staff position type name.
                if (key != null)
                {
                    // The type tests run in order and the first match wins. An item of any other
                    // type passes through unchanged.
                    if (trigger is FirstKeyedItem firstItem)
                    {
                        StaticHolder095.SetKey(firstItem, SelfHolder172.ParseKey(key));
                    }
                    else if (trigger is SecondKeyedItem secondItem)
                    {
                        StaticHolder169.SetKey(secondItem, StaticHolder019.ParseKey(key));
                    }
                    else if (trigger is ThirdKeyedItem thirdItem)
                    {
                        SlotHolder048.SetKey(thirdItem, StaticHolder003.ParseKey(key));
                    }
                    else if (trigger is StaffPositionItem positionItem)
                    {
                        // The staff position lookup happens only when an "organization" parameter
                        // is present and `TryParse` accepts it into `uid`.
                        var organization = StaticHolder096.GetParameter(process, "organization") as string;

                        if (organization != null && SlotHolder031.TryParse(organization, ref uid))
                        {
                            // Two conditions go into the query: the position's organization column
                            // equals `uid`, and the type name reached through the position's type
                            // column equals `key`.
                            var condition = new QueryCondition();
                            SelfHolder063.Add(condition, new ConstantNode((QueryNode)PositionRecord.OrganizationColumn, (QueryNode)new BooleanConstant(uid)));
                            SelfHolder063.Add(condition, new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] { PositionRecord.StaffPositionTypeColumn, StaffPosition.TypeNameColumn }), (QueryNode)new BooleanConstant(key)));

                            var obj = new CodeTypeId("ZENDEVIA.STAFF_POSITION", (QueryNode)condition);
                            // Capping the load at two rows is enough to tell "exactly one" from
                            // "more than one". For example, three matching positions load as two,
                            // the count is 2, and nothing is assigned.
                            obj.MaxRows = 2;

                            var listObject = SelfHolder028.Load(obj);

                            // With no match, or more than one, the employee's staff position is
                            // left as it was.
                            if (StaticHolder133.Count(listObject) == 1)
                            {
                                SelfHolder072.SetStaffPosition(positionItem, (PositionRecord)SelfHolder157.GetAt(listObject, 0));
                            }
                        }
                    }
                }
            }
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            // `Resolve` fills this by reference for each field in the first pass, and the result
            // is then attached to that field's info node.
            ProcessInfo definitionInfo = null;

            if (StaticHolder045.AreEqual(SlotHolder071.GetCode(process), "CREATE_DOCUMENT_PROCESS"))
            {
                var proc = (ProcessObject)SlotHolder055.GetProcessItem(process);
                // When no settings id parameter is given, the predicate accepts every field. When
                // one is given, only fields whose settings id equals it pass. All three passes use
                // this same predicate, so they visit the same fields.
                var documentSettingsId = StaticHolder096.GetParameterValue(process, "DocumentSpecificationSettingsId") as Guid?;
                Func<ProcessFields, bool> isSettingsMatch = f => !documentSettingsId.HasValue || SelfHolder182.IdEquals(SlotHolder023.GetId(SlotHolder103.GetSettings(f)), documentSettingsId.Value);

                // This key is matched against the settings' entity name in the query further down.
                var documentKey = SlotHolder060.GetKey(proc);

                // Declares what to load with each settings record: its id, its specification
                // settings, and their setting items, items entity and document item entity.
                var settingsInfo = new ProcessInfo((PropertyName)PropertyName.All);
                SlotHolder129.AddPath(settingsInfo, new ParameterSet(new QueryNode[] { HolderItem.IdProperty, PropertyName.All }));
                SlotHolder129.AddPath(settingsInfo, new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, PropertyName.All }));
                SlotHolder129.AddPath(settingsInfo, new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.DocumentSpecificationSettingItemsKey, PropertyName.All }));
                SlotHolder129.AddPath(settingsInfo, new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.ItemsEntityKey, PropertyName.All }));
                SlotHolder129.AddPath(settingsInfo, new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.DocumentItemEntityKey, PropertyName.All }));

                string documentType = "ZENDEVIA.DOCUMENT_SETTINGS";

                var staffilter = new PathExpression();
                SlotHolder139.SetOperator(staffilter, "+");

                var attributeCurrency = staffilter;
                var transfer = new PathExpression();
                SlotHolder139.SetOperator(transfer, "+");
                StaticHolder027.AddTerm(transfer, new ParameterSet(new QueryNode[] { HolderItem.EntitiesProperty, EntityCollection.NameField }));
                StaticHolder027.AddSuffix(transfer, new BooleanConstant("."));
                StaticHolder027.AddTerm(attributeCurrency, transfer);
                StaticHolder027.AddSuffix(staffilter, new ParameterSet(new QueryNode[] { HolderItem.EntitiesProperty, PropertyName.All }));

                // Selects the settings records of this type whose entities name equals
                // `documentKey`; `settingsInfo` is attached so the nested data comes back with
                // them.
                var settingsQuery = new CodeTypeId(documentType, (QueryNode)new ConstantNode((QueryNode)new ParameterSet(new QueryNode[] { HolderItem.EntitiesProperty, EntityCollection.NameField }), (QueryNode)new BooleanConstant(documentKey)));
                StaticHolder054.SetInfo(settingsQuery, settingsInfo);

                var listObject = SelfHolder028.Load(settingsQuery);

                // If no settings record matches, the document is left untouched.
                if (StaticHolder133.Count(listObject) > 0)
                {
                    // `templateTypes` maps parameter names to expressions, which are later
                    // replaced by evaluated constants. `valueInfo` gathers expressions bound
                    // against the document itself, and `childInfo` describes what to load for
                    // child items.
                    var templateTypes = new Dictionary<string, QueryNode>();
                    var valueInfo = new ProcessInfo();
                    var childInfo = new ProcessInfo();

                    foreach (HolderItem holder in listObject)
                    {
                        // First pass: builds load info only, so that the field paths, rule
                        // expressions and parameters are available once the document is prepared.
                        foreach (ProcessFields field in ((IEnumerable)SelfHolder071.GetFields(holder)).OfType<ProcessFields>().Where(isSettingsMatch))
                        {
                            // The field name is qualified and resolved, and the resulting
                            // `definitionInfo` is attached to the field's info node just below.
                            StaticHolder124.Resolve(DefinitionRegistry.Current, SelfHolder024.QualifyName(StaticHolder060.ToText(StaticHolder051.GetName(field))), null, true, ref definitionInfo);

                            var path = StaticHolder089.ParsePath(SelfHolder068.AsString(SelfHolder175.GetPath(field)));
                            // Each field gets a child node keyed by the field name, plus a path
                            // made of the field's parsed path followed by its type name.
                            var fieldInfo = StaticHolder154.AddChild(childInfo, new ParameterSet((PropertyName)new FieldReference(StaticHolder060.ToText(StaticHolder051.GetName(field)))));
                            SlotHolder129.AddPath(fieldInfo, new ParameterSet(new QueryNode[] { path, new FieldReference(StaticHolder060.ToText(StaticHolder051.GetTypeName(field))) }));
                            StaticHolder023.Attach(fieldInfo, definitionInfo);

                            foreach (MappingRule rule in SelfHolder029.GetRules(field))
                            {
                                // The rule condition is bound to the field node. Value, label and
                                // group key are bound to a nested node under the same path, so the
                                // third pass can evaluate all of them.
                                StaticHolder171.Bind(StaticHolder028.GetCondition(rule), fieldInfo);

                                var ruleInfo = StaticHolder154.AddChild(fieldInfo, new ParameterSet(new QueryNode[] { path, new FieldReference(StaticHolder060.ToText(StaticHolder051.GetTypeName(field))) }));
                                StaticHolder171.Bind(StaticHolder028.GetValue(rule), ruleInfo);

                                if (StaticHolder028.GetLabel(rule) != null)
                                {
                                    StaticHolder171.Bind(StaticHolder028.GetLabel(rule), ruleInfo);
                                }

                                if (StaticHolder028.GetGroupKey(rule) != null)
                                {
                                    StaticHolder171.Bind(StaticHolder028.GetGroupKey(rule), ruleInfo);
                                }

                                // The skip condition is bound to `valueInfo` rather than to a
                                // child node, because the third pass evaluates it against the
                                // document.
                                StaticHolder171.Bind(StaticHolder028.GetSkipCondition(rule), valueInfo);
                            }
                        }

                        // Each parameter expression is parsed, bound for loading and stored by
                        // name. A name that repeats across settings records keeps the last
                        // expression seen.
                        foreach (ParameterEntry parameter in SelfHolder071.GetParameters(holder))
                        {
                            var expression = (QueryNode)SlotHolder001.ParseExpression(SelfHolder068.AsString(StaticHolder071.GetExpression(parameter)));
                            StaticHolder171.Bind(expression, valueInfo);
                            templateTypes[SelfHolder068.AsString(StaticHolder071.GetName(parameter))] = expression;
                        }
                    }

                    // The document's info is extended with its preview groups, their items and
                    // links, and `childInfo` is attached in both directions between child items
                    // and the document. This all happens before `Prepare` is called.
                    SelfHolder176.Bind(proc, valueInfo);
                    SlotHolder129.AddPath(SlotHolder080.GetInfo(proc), new ParameterSet(new QueryNode[] { ProcessObject.DocumentPreviewGroupsProperty, PropertyName.All }));
                    SlotHolder129.AddPath(SlotHolder080.GetInfo(proc), new ParameterSet(new QueryNode[] { ProcessObject.DocumentPreviewGroupsProperty, ProcessStep.SpecificationSettingKey, ProcessFields.ItemsEntityKey }));
                    SlotHolder129.AddPath(SlotHolder080.GetInfo(proc), new ParameterSet(new QueryNode[] { ProcessObject.DocumentPreviewGroupsProperty, ProcessStep.PreviewItemsKey, PropertyName.All }));
                    SlotHolder129.AddPath(SlotHolder080.GetInfo(proc), new ParameterSet(new QueryNode[] { ProcessObject.DocumentPreviewGroupsProperty, ProcessStep.PreviewItemsKey, StepInput.DocumentItemPreviewLinksProperty, PropertyName.All }));
                    SlotHolder129.AddPath(SlotHolder080.GetInfo(proc), new ParameterSet(new QueryNode[] { ProcessObject.DocumentPreviewGroupsProperty, ProcessStep.PreviewItemsKey, StepInput.DocumentSpecificationSettingItemProperty, MappingRule.DocumentSpecificationSettingKey, ProcessFields.ItemsEntityKey }));
                    StaticHolder023.Attach(SlotHolder080.GetInfo(proc), SelfHolder040.Child(childInfo, ChildProcess.PreviewLinksProperty));
                    StaticHolder023.Attach(SelfHolder040.Child(SlotHolder080.GetInfo(proc), ChildProcess.DocumentProperty), childInfo);
                    SlotHolder112.Prepare(proc, false, true);

                    // The loop runs over a copy of the keys, so overwriting entries inside it does
                    // not depend on enumerating the dictionary while it changes.
                    foreach (string name in new List<string>(templateTypes.Keys))
                    {
                        // Each expression is evaluated against the document and unwrapped. A
                        // process item becomes an item reference; any other value, including null,
                        // becomes a constant. For example, a parameter that evaluates to 5 is
                        // stored as a constant 5 and substituted wherever later conditions refer
                        // to its name.
                        object value = SlotHolder054.Evaluate(templateTypes[name], proc, null);
                        if (value is WrappedValue wrapped)
                        {
                            value = SelfHolder110.Unwrap(wrapped);
                        }

                        if (value is ProcessItem item)
                        {
                            templateTypes[name] = new ItemReference(item, (string)null);
                        }
                        else
                        {
                            templateTypes[name] = new BooleanConstant(value);
                        }
                    }

                    // Remembers the last field matched in the second pass; stale-child removal
                    // uses it to decide its scope.
                    ProcessFields lastEntry = null;

                    foreach (HolderItem holder in listObject)
                    {
                        // Second pass: for each field, find the preview group whose settings key
                        // equals the field's key. If there is none, add a group holding a clone of
                        // the field. If one exists, flag its state and empty its preview items so
                        // the third pass can rebuild them.
                        foreach (ProcessFields entry in ((IEnumerable)SelfHolder071.GetFields(holder)).OfType<ProcessFields>().Where(isSettingsMatch))
                        {
                            lastEntry = entry;

                            var step = ((IEnumerable)SelfHolder025.GetSteps(proc)).OfType<ProcessStep>()
                                .FirstOrDefault(s => SelfHolder052.AreEqual(SlotHolder132.GetKey(SelfHolder061.GetFields(s)), SlotHolder132.GetKey(entry)));

                            if (step == null)
                            {
                                step = (ProcessStep)SelfHolder091.AddNew(SelfHolder025.GetSteps(proc));
                                SelfHolder022.SetFields(step, (ProcessFields)SelfHolder155.Clone(entry));
                            }
                            else
                            {
                                SlotHolder074.SetFlag(SelfHolder104.GetState(step), true);

                                // The values inside each preview item are cleared before the item
                                // collection itself is cleared.
                                foreach (StepInput input in SlotHolder019.GetInputs(step))
                                {
                                    SelfHolder121.Clear(SlotHolder011.GetValues(input));
                                }

                                SelfHolder121.Clear(SlotHolder019.GetInputs(step));
                            }

                            // The field's condition text is parsed, and parameter names in it are
                            // replaced by the constants computed above before the source entities
                            // are queried.
                            var condition = (QueryNode)SlotHolder001.ParseExpression(SelfHolder068.AsString(SelfHolder175.GetCondition(entry)));
                            SelfHolder177.ResolveReferences(condition, templateTypes);

                            var path = StaticHolder089.ParsePath(SelfHolder068.AsString(SelfHolder175.GetPath(entry)));
                            var entryInfo = StaticHolder154.AddChild(childInfo, new ParameterSet(new QueryNode[] { new FieldReference(StaticHolder060.ToText(StaticHolder051.GetName(entry))), path }));

                            // Loads every entity of the field's type name that meets the
                            // condition, using the field's info node.
                            var sourceQuery = new CodeTypeId(StaticHolder060.ToText(StaticHolder051.GetTypeName(entry)), condition);
                            StaticHolder054.SetInfo(sourceQuery, entryInfo);

                            foreach (ProcessItem source in SelfHolder028.Load(sourceQuery))
                            {
                                // Looks for an existing child whose field-name path points at this
                                // source, taking the first by ascending `Order`.
                                var child = SlotHolder070.EvaluateFirst(
                                    new SortedQuery(
                                        (QueryNode)ChildProcess.DocumentProperty,
                                        (SortNode)new SortOrder((QueryNode)PropertyName.Order, 1),
                                        (QueryNode)new ConstantNode(
                                            (QueryNode)new ParameterSet(new QueryNode[] { new FieldReference(StaticHolder060.ToText(StaticHolder051.GetName(entry))), path }),
                                            (QueryNode)new ItemReference(source, (string)null))),
                                    proc,
                                    null) as ChildProcess;

                                if (child == null)
                                {
                                    // If no child exists, a new one is created using the process
                                    // type derived from the field name. It is parented to the
                                    // document, linked to the source through `path`, marked
                                    // current and added to the children.
                                    child = (ChildProcess)SlotHolder062.CreateProcess(((ProcessItem)proc).Session, SelfHolder068.AsString(StaticHolder039.GetProcessType(StaticHolder051.GetName(entry))), true);
                                    SelfHolder164.SetParent(child, proc);
                                    StaticHolder150.SetSource(child, path, source);
                                    child.IsCurrent = true;
                                    SlotHolder100.Add(SelfHolder025.GetChildren(proc), child);
                                }
                                else
                                {
                                    // Reused children are also marked current, which keeps them
                                    // out of the removal step below.
                                    child.IsCurrent = true;
                                }
                            }
                        }
                    }

                    // Picks the children that may be removed. If an id was given but no field
                    // matched, the set is empty and nothing is removed. If an id was given, it is
                    // the children returned by a query on the last field's name and path compared
                    // with null, in descending `Order`. Otherwise it is every child of the
                    // document.
                    var candidates = documentSettingsId.HasValue && lastEntry == null
                        ? Enumerable.Empty<ChildProcess>()
                        : documentSettingsId.HasValue
                        ? ((IEnumerable)SlotHolder070.Evaluate(
                            new SortedQuery(
                                (QueryNode)ChildProcess.DocumentProperty,
                                (SortNode)new SortOrder((QueryNode)PropertyName.Order, -1),
                                (QueryNode)new ConstantNode(
                                    (QueryNode)new ParameterSet(new QueryNode[]
                                    {
                                        new FieldReference(StaticHolder060.ToText(StaticHolder051.GetName(lastEntry))),
                                        StaticHolder089.ParsePath(SelfHolder068.AsString(SelfHolder175.GetPath(lastEntry)))
                                    }),
                                    (QueryNode)new BooleanConstant((BooleanConstant)null),
                                    true)),
                            proc,
                            null)).OfType<ChildProcess>()
                        : ((IEnumerable)SelfHolder025.GetChildren(proc)).OfType<ChildProcess>();

                    // `ToList` takes a snapshot first, so removing children does not change the
                    // sequence being looped over.
                    foreach (ChildProcess stale in candidates.Where(c => !c.IsCurrent).ToList())
                    {
                        SlotHolder039.Remove(SelfHolder025.GetChildren(proc), stale);
                    }

                    // Third pass: fills the preview items of each group from child rows, one rule
                    // at a time.
                    foreach (HolderItem holder in listObject)
                    {
                        foreach (ProcessFields source in ((IEnumerable)SelfHolder071.GetFields(holder)).OfType<ProcessFields>().Where(isSettingsMatch))
                        {
                            // The group is found by settings id. `First` throws if no group has
                            // that id.
                            var step = ((IEnumerable)SelfHolder025.GetSteps(proc)).OfType<ProcessStep>()
                                .First(s => SelfHolder182.IdEquals(SlotHolder023.GetId(SlotHolder103.GetSettings(SelfHolder061.GetFields(s))), SlotHolder023.GetId(SlotHolder103.GetSettings(source))));

                            foreach (MappingRule rule in SelfHolder029.GetRules(source))
                            {
                                // The skip condition is evaluated against the document. Only a
                                // true result skips the rule; false, null or a non-boolean result
                                // lets it run.
                                if (StaticHolder028.GetSkipCondition(rule) != null)
                                {
                                    var skip = SelfHolder149.ConvertValue(this, SlotHolder070.EvaluateFirst(StaticHolder028.GetSkipCondition(rule), proc, null)) as bool?;
                                    if (skip.GetValueOrDefault())
                                    {
                                        continue;
                                    }
                                }

                                // Substitutes the parameter constants into the rule's value
                                // expression in place before the rows are queried.
                                SelfHolder177.ResolveReferences(StaticHolder028.GetValue(rule), templateTypes);

                                var path = StaticHolder089.ParsePath(SelfHolder068.AsString(SelfHolder175.GetPath(source)));

                                // The condition combines a null comparison on the field-name path
                                // with the rule's own condition. Rows are read from children as
                                // object arrays, sorted descending by `Order` and then by path.
                                var condition = new QueryCondition();
                                SelfHolder063.Add(condition, new ConstantNode(
                                    (QueryNode)new ParameterSet(new QueryNode[] { new FieldReference(StaticHolder060.ToText(StaticHolder051.GetName(source))), path }),
                                    (QueryNode)new BooleanConstant((BooleanConstant)null),
                                    true));
                                SelfHolder063.Add(condition, StaticHolder028.GetCondition(rule));

                                var rows = ((IEnumerable)SlotHolder070.Evaluate(
                                    new SortedQuery(
                                        (QueryNode)ChildProcess.DocumentProperty,
                                        (SortNode)new SortOrder((QueryNode)new CompositeNode(new QueryNode[] { PropertyName.Order, path }), -1),
                                        (QueryNode)condition),
                                    proc,
                                    null)).OfType<object[]>();

                                // Without a group key, the rule yields exactly one preview item:
                                // it takes the rule's title, a clone of the rule, and every row.
                                if (StaticHolder028.GetGroupKey(rule) == null)
                                {
                                    var input = (StepInput)SelfHolder091.AddNew(SlotHolder019.GetInputs(step));
                                    SelfHolder023.SetText(SelfHolder152.GetTitleField(input), SelfHolder068.AsString(SelfHolder092.GetTitle(rule)));
                                    SlotHolder059.SetRule(input, (MappingRule)SelfHolder155.Clone(rule));
                                    StaticHolder009.FillInput(this, templateTypes, rule, input, rows);
                                }
                                else
                                {
                                    // Rows are grouped by the group key expression, formatted
                                    // against the converted second column, and a null result falls
                                    // into the "" group. For example, keys "B", "A", "B" give two
                                    // preview items, "A" with one row and "B" with two rows in
                                    // their original order.
                                    var groups = new Dictionary<string, List<object[]>>();

                                    foreach (object[] row in rows)
                                    {
                                        object value = SelfHolder149.ConvertValue(this, row[1]);
                                        var groupKey = (SlotHolder070.Evaluate(new FormatNode((QueryNode)StaticHolder028.GetGroupKey(rule), (string)null, (IFormatProvider)null), value, null) as string) ?? string.Empty;

                                        List<object[]> groupRows;
                                        if (!groups.TryGetValue(groupKey, out groupRows))
                                        {
                                            groupRows = new List<object[]>();
                                            groups.Add(groupKey, groupRows);
                                        }

                                        groupRows.Add(row);
                                    }

                                    // Groups are emitted in ascending key order, and each group's
                                    // key becomes its preview item's title.
                                    foreach (string groupKey in groups.Keys.OrderBy(k => k))
                                    {
                                        var input = (StepInput)SelfHolder091.AddNew(SlotHolder019.GetInputs(step));
                                        SelfHolder023.SetText(SelfHolder152.GetTitleField(input), groupKey);
                                        SlotHolder059.SetRule(input, (MappingRule)SelfHolder155.Clone(rule));
                                        StaticHolder009.FillInput(this, templateTypes, rule, input, groups[groupKey]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the unwrapped value for a `WrappedValue` and the argument unchanged otherwise,
        /// the same step the parameter evaluation loop performs inline.
        /// </summary>
        private object UnwrapValue(object f)
        {
            if (f is WrappedValue wrapped)
            {
                f = SelfHolder110.Unwrap(wrapped);
            }
            return f;
        }

        /// <summary>
        /// Converts the second element of a row, the same column the grouping loop reads. A row
        /// with fewer than two elements throws `IndexOutOfRangeException`.
        /// </summary>
        private object ConvertRowValue(object[] f)
        {
            return SelfHolder149.ConvertValue(this, f[1]);
        }

        /// <summary>
        /// Does the same conversion as `ConvertRowValue`, also reading index 1, so it needs rows of
        /// at least two elements.
        /// </summary>
        private object ConvertGroupValue(object[] f)
        {
            return SelfHolder149.ConvertValue(this, f[1]);
        }
    }
}
