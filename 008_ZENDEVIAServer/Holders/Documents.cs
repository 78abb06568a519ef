using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ActorAddresses;
using ActorAddressTypes;
using ActorCodes;
using ActorCodeTypes;
using ActorContacts;
using ActorContactTypes;
using App.DocumentPreviewGroups;
using DocumentItems;
using DocumentPreviewModel;
using DocumentSettingsModel;
using DocumentSettingsParameterModel;
using DocumentSpecification;
using DocumentSpecifications;
using Documents;
using VCLib.Common;
using VCLib.Entities;
using VCLib.SDProcessing;
using VCLib.Server;

namespace Holders
{
    // the keys the created objects of the web API get: their type (a dictionary row by code), an employee's staff position
    public static partial class SelfHolder172
    {
        public static ActorCodeType ParseKey(string code) => (ActorCodeType)TypeOf("ORG.ACTOR_CODE_TYPE", code);
        /// <summary>Sets the created (stored) object's link and writes it with the process.</summary>
        internal static void Set(DataRecord item, FieldKey link, DataRecord value)
        {
            item[link.Name].Value = value;
            RowStates.MarkChanged(item, true);
        }

        internal static DataRecord TypeOf(string dataName, string code) => QueryExecutor.Find(new CodeTypeId(dataName, new ConstantNode(new PropertyName("Code"), new BooleanConstant(code)))).FirstOrDefault();
    }

    public static partial class StaticHolder019
    {
        public static ActorAddressType ParseKey(string code) => (ActorAddressType)SelfHolder172.TypeOf("ORG.ACTOR_ADDRESS_TYPE", code);
    }

    public static partial class StaticHolder003
    {
        public static ActorContactType ParseKey(string code) => (ActorContactType)SelfHolder172.TypeOf("ORG.ACTOR_CONTACT_TYPE", code);
    }

    public static partial class StaticHolder095
    {
        public static void SetKey(ActorCode item, ActorCodeType type) => SelfHolder172.Set(item, ActorCode.ActorCodeTypeColumn, type);
    }

    public static partial class StaticHolder169
    {
        public static void SetKey(ActorAddress item, ActorAddressType type) => SelfHolder172.Set(item, ActorAddress.ActorAddressTypeColumn, type);
    }

    public static partial class SlotHolder048
    {
        public static void SetKey(ActorContact item, ActorContactType type) => SelfHolder172.Set(item, ActorContact.ActorContactTypeColumn, type);
    }

    public static partial class SlotHolder031
    {
        public static bool TryParse(string text, ref Guid value) => Guid.TryParse(text, out value);
    }

    public static partial class StaticHolder133
    {
        public static int Count(List<DataRecord> list) => list.Count;
    }

    public static partial class SelfHolder157
    {
        public static DataRecord GetAt(List<DataRecord> list, int index) => list[index];
    }

    public static partial class SelfHolder072
    {
        public static void SetStaffPosition(App.Personnel.Employee employee, StaffPositions.StaffPosition position) => SelfHolder172.Set(employee, App.Personnel.Employee.F_StaffPosition, position);
    }

    // the document settings: specifications (fields), their rules (items) and the settings' parameters
    public static partial class SlotHolder023
    {
        public static FieldValue GetId(DataRecord record) => record.KeyField;
    }

    public static partial class SelfHolder182
    {
        public static bool IdEquals(FieldValue id, Guid value) => Equals(id.Value, value);
        public static bool IdEquals(FieldValue id, FieldValue other) => Equals(id.Value, other.Value);
    }

    public static partial class SlotHolder103
    {
        /// <summary>The settings a document step is made by: the specification itself.</summary>
        public static DocumentSpecificationSetting GetSettings(DocumentSpecificationSetting specification) => specification;
    }

    public static partial class SlotHolder132
    {
        public static object GetKey(DocumentSpecificationSetting specification) => specification.Key;
    }

    public static partial class SelfHolder071
    {
        public static AttachmentCollection GetFields(DocumentSettingsModel.DocumentSettings settings) => Read(settings, DocumentSettingsModel.DocumentSettings.DocumentSpecificationSettingsProperty);
        public static AttachmentCollection GetParameters(DocumentSettingsModel.DocumentSettings settings) => Read(settings, DocumentSettingsModel.DocumentSettings.ParametersProperty);

        /// <summary>The record's collection, its stored rows read (once: what the process changes in it stays).</summary>
        internal static AttachmentCollection Read(DataRecord record, FieldKey collection)
        {
            AttachmentCollection c = (AttachmentCollection)record[collection.Name];
            if (!DocumentItemState.Read(c))
                QueryExecutor.Load(record, new QueryNode[] { collection });
            return c;
        }
    }

    public static partial class StaticHolder051
    {
        public static FieldValue GetName(DocumentSpecificationSetting specification) => specification.Name;
        /// <summary>The entity the specification's items come from.</summary>
        public static FieldValue GetTypeName(DocumentSpecificationSetting specification) => specification.ItemsEntity?.Name;
    }

    public static partial class StaticHolder039
    {
        /// <summary>The entity of the document items made by the specification (whose name field is given).</summary>
        public static FieldValue GetProcessType(FieldValue specificationName) => ((DocumentSpecificationSetting)specificationName.Owner).DocumentItemEntity?.Name;
    }

    public static partial class SelfHolder175
    {
        public static FieldValue GetPath(DocumentSpecificationSetting specification) => specification.ParentPath;
        public static FieldValue GetCondition(DocumentSpecificationSetting specification) => specification.ItemsFilter;
    }

    public static partial class SelfHolder029
    {
        public static AttachmentCollection GetRules(DocumentSpecificationSetting specification) => SelfHolder071.Read(specification, DocumentSpecificationSetting.DocumentSpecificationSettingItemsKey);
    }

    public static partial class StaticHolder028
    {
        private static readonly ConditionalWeakTable<DataRecord, Dictionary<string, QueryNode>> parsed = new ConditionalWeakTable<DataRecord, Dictionary<string, QueryNode>>();

        /// <summary>The rule's expression of that field, parsed once per rule.</summary>
        private static QueryNode Expression(DocumentSpecificationSettingItem rule, FieldKey field)
        {
            Dictionary<string, QueryNode> nodes = parsed.GetOrCreateValue(rule);
            if (!nodes.TryGetValue(field.Name, out QueryNode node))
                nodes[field.Name] = node = ExpressionParser.Parse(rule[field.Name].Value as string);
            return node;
        }

        public static QueryNode GetCondition(DocumentSpecificationSettingItem rule) => Expression(rule, DocumentSpecificationSettingItem.ItemsLexemKey);
        public static QueryNode GetValue(DocumentSpecificationSettingItem rule) => Expression(rule, DocumentSpecificationSettingItem.ValueLexemKey);
        public static QueryNode GetLabel(DocumentSpecificationSettingItem rule) => Expression(rule, DocumentSpecificationSettingItem.ObjectLexemKey);
        public static QueryNode GetGroupKey(DocumentSpecificationSettingItem rule) => Expression(rule, DocumentSpecificationSettingItem.GroupLexemKey);
        public static QueryNode GetSkipCondition(DocumentSpecificationSettingItem rule) => Expression(rule, DocumentSpecificationSettingItem.ExcludeLexemKey);
    }

    public static partial class SelfHolder092
    {
        public static FieldValue GetTitle(DocumentSpecificationSettingItem rule) => rule[DocumentSpecificationSettingItem.NameKey.Name];
    }

    public static partial class StaticHolder071
    {
        public static FieldValue GetExpression(DocumentSettingsParameter parameter) => parameter.ValueLexeme;
        public static FieldValue GetName(DocumentSettingsParameter parameter) => parameter.Name;
    }

    // expressions, paths and texts
    public static partial class SlotHolder001
    {
        public static QueryNode ParseExpression(string text) => ExpressionParser.Parse(text);
    }

    public static partial class StaticHolder089
    {
        public static QueryNode ParsePath(string text) => string.IsNullOrWhiteSpace(text) ? new ParameterSet() : ParameterSet.Parse(text);
    }

    public static partial class SelfHolder177
    {
        public static void ResolveReferences(QueryNode node, Dictionary<string, QueryNode> parameters) => ExpressionParser.ResolveReferences(node, parameters);
    }

    public static partial class SelfHolder068
    {
        public static string AsString(object value) => Convert.ToString(value is FieldValue f ? f.Value : value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static partial class StaticHolder060
    {
        public static string ToText(FieldValue value) => SelfHolder068.AsString(value);
    }

    public static partial class SelfHolder024
    {
        /// <summary>A definition's name as the registry knows it (names stand unqualified here).</summary>
        public static string QualifyName(string name) => name;
    }

    public static partial class SlotHolder139
    {
        public static void SetOperator(PathExpression expression, string op) => expression.Operator = op;
    }

    public static partial class StaticHolder027
    {
        public static void AddTerm(PathExpression expression, QueryNode term) => expression.Operands.Add(term);
        public static void AddSuffix(PathExpression expression, QueryNode suffix) => expression.Operands.Add(suffix);
    }

    public static partial class SlotHolder054
    {
        public static object Evaluate(QueryNode node, object item, object parameters) => QueryExecutor.Value((DataRecord)item, node);
    }

    public static partial class SlotHolder070
    {
        public static object EvaluateFirst(QueryNode node, object item, object parameters) => QueryExecutor.Value((DataRecord)item, node);
        public static object Evaluate(QueryNode node, object item, object parameters) => QueryExecutor.ValuesIn((DataRecord)item, node);
    }

    public static partial class SelfHolder110
    {
        public static object Unwrap(WrappedValue value) => value.Value;
    }

    // what is read with the documents and their settings
    public static partial class StaticHolder054
    {
        public static void SetInfo(CodeTypeId query, ProcessInfo info) => query.AttachProcess(info);
    }

    public static partial class StaticHolder124
    {
        public static void Resolve(DefinitionRegistry registry, string name, object context, bool required, ref ProcessInfo info) => info = registry.Resolve(name) ?? info;
    }

    public static partial class StaticHolder154
    {
        public static ProcessInfo AddChild(ProcessInfo info, ParameterSet path) => info.AddChild(path);
    }

    public static partial class StaticHolder023
    {
        public static void Attach(ProcessInfo info, ProcessInfo other)
        {
            if (other != null)
                info.Children.Add((new ParameterSet(), other));
        }
    }

    public static partial class SelfHolder040
    {
        public static ProcessInfo Child(ProcessInfo info, QueryNode path) => info.AddChild(new ParameterSet(path));
    }

    public static partial class StaticHolder171
    {
        /// <summary>The expression's paths are read with the info.</summary>
        public static void Bind(QueryNode expression, ProcessInfo info)
        {
            if (expression is PropertyName || expression is ParameterSet)
                info.AddField(expression);
        }
    }

    public static partial class SelfHolder176
    {
        public static void Bind(DataRecord item, ProcessInfo info) => QueryExecutor.Load(item, info.AllNodes());
    }

    public static partial class SlotHolder080
    {
        public static ProcessInfo GetInfo(Document document) => document.ProcessInfo ?? (document.ProcessInfo = new ProcessInfo());
    }

    public static partial class SlotHolder112
    {
        /// <summary>Reads the document with what its info names.</summary>
        public static void Prepare(Document document, bool refresh, bool withChildren) => QueryExecutor.Load(document, SlotHolder080.GetInfo(document).AllNodes());
    }

    // the document: its key, steps (preview groups) with their inputs (preview items) and children (document items)
    public static partial class SlotHolder060
    {
        /// <summary>The key the document's settings are found by: its entity's name.</summary>
        public static string GetKey(Document document) => document.DataName;
    }

    public static partial class SelfHolder025
    {
        public static AttachmentCollection GetSteps(Document document) => SelfHolder071.Read(document, Document.DocumentPreviewGroupsProperty);

        /// <summary>The document's items, those of the entities derived from the document item read too.</summary>
        public static AttachmentCollection GetChildren(Document document)
        {
            AttachmentCollection items = document.DocumentItems();
            if (!document.IsNew && !DocumentItemState.Read(items))
            {
                bool changed = items.IsChanged;
                foreach (DataRecord r in QueryExecutor.ValuesIn(document, new SortedQuery(DocumentItem.DocumentProperty, null, null)).OfType<DocumentItem>())
                    if (!items.Any(x => Equals(x.Key, r.Key)) && !items.Removed.Any(x => Equals(x.Key, r.Key)))
                        items.Add(r);
                if (!changed)
                    items.ResetChanges();
            }
            return items;
        }
    }

    public static partial class SelfHolder061
    {
        public static DocumentSpecificationSetting GetFields(DocumentPreviewGroup step) => step.DocumentSpecificationSetting;
    }

    public static partial class SelfHolder022
    {
        public static void SetFields(DocumentPreviewGroup step, DocumentSpecificationSetting specification) => step.DocumentSpecificationSetting = specification;
    }

    public static partial class SelfHolder104
    {
        public static DataRecord GetState(DocumentPreviewGroup step) => step;
    }

    public static partial class SlotHolder074
    {
        /// <summary>A step marked changed is written with the process.</summary>
        public static void SetFlag(DataRecord state, bool changed) => RowStates.MarkChanged(state, changed);
    }

    public static partial class SlotHolder019
    {
        public static AttachmentCollection GetInputs(DocumentPreviewGroup step) => SelfHolder071.Read(step, DocumentPreviewGroup.PreviewItemsKey);
    }

    public static partial class SlotHolder011
    {
        /// <summary>The document items an input shows.</summary>
        public static AttachmentCollection GetValues(DocumentPreviewItem input) => SelfHolder071.Read(input, DocumentPreviewItem.DocumentItemPreviewLinksProperty);
    }

    public static partial class SelfHolder152
    {
        public static FieldValue GetTitleField(DocumentPreviewItem input) => input.Name;
    }

    public static partial class SlotHolder059
    {
        public static void SetRule(DocumentPreviewItem input, DocumentSpecificationSettingItem rule) => input[DocumentPreviewItem.DocumentSpecificationSettingItemProperty.Name].Value = rule;
    }

    public static partial class SelfHolder091
    {
        public static DataRecord AddNew(AttachmentCollection collection) => collection.AddNew();
    }

    public static partial class SelfHolder121
    {
        public static void Clear(AttachmentCollection collection) => collection.Clear();
    }

    public static partial class SlotHolder100
    {
        public static void Add(AttachmentCollection collection, DataRecord item) => collection.Add(item);
    }

    public static partial class SlotHolder039
    {
        public static void Remove(AttachmentCollection collection, DataRecord item) => collection.Remove(item);
    }

    public static partial class SelfHolder023
    {
        public static void SetText(FieldValue field, string text) => field.Value = text;
    }

    public static partial class SelfHolder052
    {
        public static bool AreEqual(object a, object b) => Equals(a, b);
    }

    public static partial class SelfHolder155
    {
        /// <summary>Another instance of the stored record (the same key and values).</summary>
        public static object Clone(object record) => ((DataRecord)record).CloneEntity<DataRecord>();
    }

    public static partial class SlotHolder062
    {
        public static DataRecord CreateProcess(SessionContext session, string dataName, bool isNew)
        {
            DataRecord r = EntityFactory.CreateEntity(dataName, isNew);
            r.Session = session;
            return r;
        }
    }

    public static partial class SelfHolder164
    {
        public static void SetParent(DocumentItem item, Document document) => item.SetDocument(document);
    }

    public static partial class StaticHolder150
    {
        /// <summary>The item takes the source: at the end of the path, else in its link to the source's entity.</summary>
        public static void SetSource(DocumentItem item, QueryNode path, DataRecord source)
        {
            if (path is ParameterSet p && p.Names.Count > 0)
                VCLib.Common.ObjectEntity.ObjectEntityExtensions.SetValue(item, p, source);
            else
                item.Fields.OfType<LinkField>().First(f => f.TargetType.IsInstanceOfType(source) && f.Name != DocumentItem.DocumentProperty.Name).Value = source;
        }
    }

    // the handler's own members
    public static partial class StaticHolder009
    {
        internal static void FillInput(DocumentWorkflow.CreateDocumentProcess handler, Dictionary<string, QueryNode> parameters, DocumentSpecificationSettingItem rule, DocumentPreviewItem input, IEnumerable<object[]> rows) => handler.FillInput(parameters, rule, input, rows);
    }

    public static partial class SelfHolder149
    {
        internal static object ConvertValue(DocumentWorkflow.CreateDocumentProcess handler, object value) => handler.ConvertValue(value);
    }

    /// <summary>What the document process knows of the document items while it runs: current ones (made or found again by it).</summary>
    public static class DocumentItemState
    {
        private static readonly ConditionalWeakTable<DocumentItem, object> current = new ConditionalWeakTable<DocumentItem, object>();
        private static readonly ConditionalWeakTable<AttachmentCollection, object> read = new ConditionalWeakTable<AttachmentCollection, object>();

        extension(DocumentItem item)
        {
            public bool IsCurrent
            {
                get => current.TryGetValue(item, out _);
                set
                {
                    if (value)
                        current.AddOrUpdate(item, null);
                    else
                        current.Remove(item);
                }
            }
        }

        /// <summary>Whether the stored items of the collection were read already (it marks them read).</summary>
        internal static bool Read(AttachmentCollection items)
        {
            bool was = read.TryGetValue(items, out _);
            read.AddOrUpdate(items, null);
            return was;
        }
    }
}
