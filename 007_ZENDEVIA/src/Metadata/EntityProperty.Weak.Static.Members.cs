using System;
using VCLib.Entities;

namespace App.Support
{
  // The members the files call on the holders of EntityProperty.Weak.Static.f2960.cs: each stands for one member of the record,
  // field or result it is given (Dispatcher = record.Fields, Registry = fields[name], ...).
  internal sealed partial class Dispatcher
  {
    internal static FieldCollection GetFields(DataRecord record) => record.Fields;
    internal static FieldCollection GetProperties(DataRecord record) => record.Fields;
    internal static FieldCollection GetValues(DataRecord record) => record.Fields;
    internal static FieldCollection GetObjectData(DataRecord record) => record.Fields;
    internal static FieldCollection GetData(DataRecord record) => record.Fields;
    internal static FieldCollection GetColumns(DataRecord record) => record.Fields;
    internal static FieldCollection GetRecord(DataRecord record) => record.Fields;
    internal static FieldCollection GetFieldSet(DataRecord record) => record.Fields;
    internal static FieldCollection Invoke(DataRecord record) => record.Fields;
  }
  internal sealed partial class Registry
  {
    internal static FieldValue GetField(FieldCollection fields, string name) => fields[name];
    internal static FieldValue GetProperty(FieldCollection fields, string name) => fields[name];
    internal static FieldValue GetItem(FieldCollection fields, string name) => fields[name];
    internal static FieldValue GetValue(FieldCollection fields, string name) => fields[name];
    internal static FieldValue Invoke(FieldCollection fields, string name) => fields[name];
  }
  internal sealed partial class Finder
  {
    internal static object GetValue(FieldValue link) => link.Value;
    internal static object GetReference(FieldValue link) => link.Value;
    internal static object GetObject(FieldValue link) => link.Value;
    internal static object GetEntity(FieldValue link) => link.Value;
    internal static object Resolve(FieldValue link) => link.Value;
    internal static object GetTarget(FieldValue link) => link.Value;
    internal static object ResolveEntity(FieldValue link) => link.Value;
    internal static object GetReferencedObject(FieldValue link) => link.Value;
    internal static object Invoke(FieldValue link) => link.Value;
  }
  internal sealed partial class Recorder
  {
    internal static void SetValue(FieldValue link, object value) => link.Value = value;
    internal static void SetReference(FieldValue link, object value) => link.Value = value;
    internal static void SetObject(FieldValue link, object value) => link.Value = value;
    internal static void SetEntity(FieldValue link, object value) => link.Value = value;
    internal static void Assign(FieldValue link, object value) => link.Value = value;
    internal static void SetTarget(FieldValue link, object value) => link.Value = value;
    internal static void AssignRelation(FieldValue link, object value) => link.Value = value;
    internal static void Invoke(FieldValue link, object value) => link.Value = value;
  }
  internal sealed partial class Wrapper
  {
    internal static string GetDataName(DataRecord record) => record.DataName;
    internal static string CopyData(DataRecord record) => record.DataName;
    internal static string Wrap(DataRecord record) => record.DataName;
    internal static string Invoke(DataRecord record) => record.DataName;
  }
}
namespace App.Support
{
  // defaults of a new record
  internal sealed partial class Adapter
  {
    internal static void SetValue(FieldValue field, bool value) => field.Value = value;
    internal static void SetFlag(FieldValue field, bool value) => field.Value = value;
    internal static void SetEnabled(FieldValue field, bool value) => field.Value = value;
    internal static void SetAllowNull(FieldValue field, bool value)
    {
      if (field != null) field.AllowNull = value;
    }
    internal static void Apply(FieldValue field, bool value) => field.Value = value;
    internal static void ReadExtendedConfiguration(FieldValue field, bool value) => field.Value = value;
  }
  internal sealed partial class Balancer
  {
    internal static void SetCount(FieldValue field, int value) => field.Value = value;
    internal static void SetDefault(FieldValue field, int value) => field.Value = value;
    internal static void SetIndex(FieldValue field, int value) => field.Value = value;
    internal static void SetLevel(FieldValue field, int value) => field.Value = value;
  }
  internal sealed partial class Queue
  {
    internal static void SetDefault(FieldValue field, bool value) => field.Value = value;
  }
  internal sealed partial class Throttler
  {
    internal static void SetValue(FieldValue field, decimal value) => field.Value = value;
  }
  // the fields the rules read, one holder member per accessor
  internal sealed partial class Qualifier
  {
    internal static BooleanValue GetRecalcPreview(Documents.Document document) => document.RecalcPreview();
  }
  internal sealed partial class Sorter
  {
    internal static BooleanValue GetDefinition(EmailMessaging.EmailMessage message) => message.IsHtml();
  }
}
namespace App.Support
{
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using VCLib.Common;

  // registration
  internal sealed partial class Observer
  {
    internal static void Register(VCLib.Entities.SysEntityManager.ManagerEntity manager, string dataName, Type type) => manager.Register(dataName, type);
  }
  internal sealed partial class Exporter
  {
    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
  }
  // the fields the rules read, one holder member per accessor
  internal sealed partial class Broker
  {
    internal static BooleanValue GetState(global::ActorIndicators.ActorIndicator indicator) => indicator.TimeFactor;
  }
  internal sealed partial class Digester
  {
    internal static BooleanValue GetFlag(ActivityClassificationModels.ActivityClassificationEntity classification) => classification.ExcludeFromName();
  }
  internal sealed partial class Elector
  {
    internal static BooleanValue GetActorApplicationRequired(ActorRegistryModel.ActorRegistry2 registry) => registry.ActorApplicationRequired();
    internal static BooleanValue GetInclusionReasonRequired(ActorRegistryModel.ActorRegistry2 registry) => registry.InclusionReasonRequired();
    internal static BooleanValue GetExclusionReasonRequired(ActorRegistryModel.ActorRegistry2 registry) => registry.ExclusionReasonRequired();
    internal static BooleanValue GetFacilityRequired(ActorRegistryModel.ActorRegistry2 registry) => registry.FacilityRequired();
  }
  internal sealed partial class Orchestrator
  {
    internal static BooleanValue GetRelations(ListsData.ListsEntity list) => list.MultiSelect();
  }
  internal sealed partial class Orderer
  {
    internal static BooleanValue GetIsAttributeHostField(ActualizationTriggerEntities.ActualizationTriggerEntity trigger) => trigger.IsAttributeHost;
    internal static FieldValue GetLinkField(ActualizationTriggerEntities.ActualizationTriggerEntity trigger) => trigger?.Fields["ActualInformationSetting"];
  }
  internal sealed partial class Batcher
  {
    internal static AttachmentCollection GetTriggersField(ActualInformationSettings.ActualInformationSetting setting) => setting.ActualizationTriggerEntitys;
  }
  internal sealed partial class Deduper
  {
    internal static AttachmentCollection GetTriggers(ActualInformationSettings.ActualInformationSetting setting) => setting.ActualizationTriggerEntitys;
  }
  internal sealed partial class Gateway
  {
    internal static DataRecord GetFirst(IEnumerable<DataRecord> records) => records.FirstOrDefault();
  }
  internal sealed partial class Pooler
  {
    internal static CodeValue GetKeyFields(UserRequests.UserRequest request) => request.RequestStatus;
    internal static CodeValue GetLinkFields(UserRequests.UserRequest request) => request.RequestType;
  }
  internal sealed partial class Nester
  {
    internal static CodeValue GetVariables(DocumentSpecification.DocumentSpecificationSettingItem item) => item.EditMode;
  }
  internal sealed partial class Yielder
  {
    internal static BooleanValue GetFirstFlag(ActivityClassifierModels.ActivityClassifierEntity classifier) => classifier.IsActive();
    internal static BooleanValue GetSecondFlag(ActivityClassifierModels.ActivityClassifierEntity classifier) => classifier.IsRequired();
  }
  internal sealed partial class Splitter
  {
    internal static BooleanValue Split(ActorRegistry.Items.ActorRegistryItem item) => item.IsActive;
  }
  internal sealed partial class Unpacker
  {
    internal static CodeValue GetRows(Zendevia.Messaging.RabbitSendObject message) => message.State;
  }
  internal sealed partial class Joiner
  {
    internal static DecimalField GetValue(Indicators.ValueFloat.ActorIndicatorValueFloat value) => value.Value;
  }
  internal sealed partial class Lookup
  {
    internal static PropertyValue GetValue(ActorIndicatorModel.ActorIndicatorValue value) => value.Value();
  }
  internal sealed partial class Renderer
  {
    internal static CodeValue GetStatus(ActorDocuments.ActorMovableDocument document) => document.Status();
  }
  internal sealed partial class Linker
  {
    internal static AttachmentCollection GetPreviewGroups(Documents.Document document) => document.DocumentPreviewGroups();
  }
  internal sealed partial class Indexer
  {
    internal static PropertyValue GetValidationResult(App.DocumentPreviewGroups.DocumentPreviewGroup group) => group.ValidationResult;
  }
  internal sealed partial class Gauge
  {
    internal static AttachmentCollection GetPreviewItems(App.DocumentPreviewGroups.DocumentPreviewGroup group) => group.DocumentPreviewItems;
  }
  internal sealed partial class Reader
  {
    internal static PropertyValue GetValue(DocumentPreviewModel.DocumentPreviewItem item) => item.Value;
  }
  internal sealed partial class Extractor
  {
    internal static AttachmentCollection GetClassifications(ActivitySettings.ActivitySettingsSet set) => set.ActivityClassifications;
  }
  internal sealed partial class Factory
  {
    internal static IEnumerable<DataRecord> GetItems(ActivitySettings.ActivitySettingsSet set) => set.ActivityClassifications;
  }
  internal sealed partial class Escalator
  {
    internal static DataRecord GetDictionary(ActivityClassificationModels.ActivityClassificationEntity classification) => (DataRecord)classification.GetProperty(ActivityClassificationModels.ActivityClassificationEntity.BaseDictionaryColumn);
  }
  internal sealed partial class Kernel
  {
    internal static object GetCode(DataRecord record) => record.Key;
  }
  internal sealed partial class Hasher
  {
    internal static Guid ToGuid(object key) => (Guid)key;
  }
  internal sealed partial class Visitor
  {
    internal static string GetFormText(DocumentSpecification.DocumentSpecificationSettingItem item) => (string)item.ObjectLexem.Value;
    internal static string GetSettingText(DocumentSpecification.DocumentSpecificationSettingItem item) => (string)item.ValueLexem.Value;
    internal static string GetItemText(DocumentSpecification.DocumentSpecificationSettingItem item) => (string)item.ItemsLexem.Value;
    internal static string GetGroupText(DocumentSpecification.DocumentSpecificationSettingItem item) => (string)item.GroupLexem.Value;
    internal static string GetContextText(DocumentSpecification.DocumentSpecificationSettingItem item) => (string)item.FormContext.Value;
  }
  // field tests
  internal sealed partial class Collector
  {
    internal static bool IsEmpty(object value) => DataRecord.IsEmptyValue(value);
    internal static bool IsSet(object value) => DataRecord.IsEmptyValue(value);
  }
  internal sealed partial class Tokenizer
  {
    internal static bool IsChanged(FieldValue field) => field.IsChanged;
    internal static bool IsEmpty(FieldValue field) => field.IsEmpty;
  }
  internal sealed partial class Aggregator
  {
    internal static int GetValue(FieldValue field) => Convert.ToInt32(field.Value);
    /// <summary>How many records of the collection have errors.</summary>
    internal static int GetState(AttachmentCollection rows) => rows.Count(r => r.HasErrors);
  }
  internal sealed partial class Router
  {
    internal static bool Matches(string a, string b) => string.Equals(a, b);
  }
  internal sealed partial class Identifier
  {
    internal static bool AreEqual(string a, string b) => string.Equals(a, b);
    internal static bool Matches(string a, string b) => string.Equals(a, b);
  }
  internal sealed partial class Tagger
  {
    internal static string GetClientModule() => SessionContext.Current.ClientModule;
  }
  // visit results
  internal sealed partial class Unwrapper
  {
    internal static void AddField(VisitResult result, FieldKey key) => result.AddRequiredField(key);
    internal static void AddParameter(VisitResult result, FieldKey key) => result.AddRequiredField(key);
    internal static void AddDependency(VisitResult result, FieldKey key) => result.AddRequiredField(key);
  }
  internal sealed partial class Importer
  {
    internal static void AddPath(VisitResult result, FieldPath path) => result.AddRequiredPath(path);
    internal static void AddRule(VisitResult result, FieldPath path) => result.AddRequiredPath(path);
  }
  internal sealed partial class Weigher
  {
    internal static List<VisitResult> GetEntry(VisitResult result, FieldKey collection) => result.Get(collection);
    internal static List<VisitResult> GetRule(VisitResult result, FieldKey collection) => result.Get(collection);
  }
  internal sealed partial class Keeper
  {
    internal static void Add(List<VisitResult> results, VisitResult result) => results.Add(result);
    internal static void Attach(List<VisitResult> results, VisitResult result) => results.Add(result);
  }
  internal sealed partial class Encoder
  {
    internal static VisitResult CreateReference(string dataName, VCLib.Entities.Visitor visitor) => VisitResult.ForTable(dataName, visitor);
    internal static VisitResult GetTableLink(string dataName, VCLib.Entities.Visitor visitor) => VisitResult.ForTable(dataName, visitor);
  }
  // check results
  internal sealed partial class Cursor
  {
    internal static void AddError(LinkResult result, DataRecord record, FieldKey key, string message) => result.AddError(record, key, message);
    internal static void AddMessage(LinkResult result, DataRecord record, FieldKey key, string message) => result.AddError(record, key, message);
  }
  internal sealed partial class Walker
  {
    internal static int GetCount(LinkResult result) => result.ErrorCount;
  }
  // a field that a record's check names is added to the result's targets
  internal sealed partial class Verifier
  {
    internal static void CheckField(LinkResult result, DataRecord record, string name) => result.AddTarget(record, name);
    internal static void AddCaption(LinkResult result, DataRecord record, string name) => result.AddTarget(record, name);
  }
  internal sealed partial class Ledger
  {
    internal static void CheckLinks(DataRecord record, SettingEntity setting, FieldKey collection, LinkResult result) => record.ProcessInstanceTablesForLexemList(setting, collection, result);
    internal static void LinkSet(DataRecord record, SettingEntity setting, FieldKey collection, LinkResult result) => record.ProcessInstanceTablesForLexemList(setting, collection, result);
    internal static void Register(DataRecord record, SettingEntity setting, FieldKey collection, LinkResult result) => record.ProcessInstanceTablesForLexemList(setting, collection, result);
  }
  // expressions
  internal sealed partial class Navigator
  {
    internal static object Parse(string text) => Expressions.ObjectExpression.Parse(text);
  }
  internal sealed partial class Formatter
  {
    internal static string Format(string text) => text.Trim();
    internal static string ToText(object value) => Convert.ToString(value);
  }
  // numbers (GenNumbers): the server's GenerateNumberProcess; a count of 0 reserves nothing and gives the next number
  internal sealed partial class Rebuilder
  {
    internal static int NextNumber(int entityId, string numberName) => NumberGeneration2.NumberGenerator.GenerateNumber(entityId, numberName);
    internal static int PeekNumber(int entityId, string numberName)
    {
      Process process = new Process("GenerateNumberProcess");
      process.AddParameter("EntityID", entityId);
      process.AddParameter("NumberName", numberName);
      process.AddParameter("Count", 0);
      return (int)Process.ExecuteInProxy(DB.Controller.GetLexem(process), process);
    }
  }
  internal sealed partial class Decoder
  {
    internal static int ToInt32(object value) => Convert.ToInt32(value);
  }
  internal sealed partial class Checker
  {
    internal static string Normalize(string text) => text.Trim();
  }
  internal sealed partial class Sequencer
  {
    internal static void CopyTo(object[] source, object[] target, int index) => source.CopyTo(target, index);
  }
  internal sealed partial class Envelope
  {
    internal static string Format(string format, object[] args) => string.Format(format, args);
  }
  internal sealed partial class Quota
  {
    internal static void Validate(string text)
    {
      if (text == null) throw new ArgumentNullException(nameof(text));
    }
  }
  internal sealed partial class Writer
  {
    internal static int IndexOf(string text, char value, int start) => text.IndexOf(value, start);
  }
  internal sealed partial class Launcher
  {
    internal static int Add(ArrayList list, object value) => list.Add(value);
  }
  internal sealed partial class Junction
  {
    internal static string Substring(string text, int start) => text.Substring(start);
  }
  internal sealed partial class Iterator
  {
    internal static string Substring(string text, int start, int length) => text.Substring(start, length);
  }
  // server clock (ServerClock): the session, its user, the server's time
  internal sealed partial class Stager
  {
    internal static SessionContext GetSystem() => SessionContext.Current;
  }
  internal sealed partial class Buffer2
  {
    internal static bool IsRemote(SessionContext session) => session.IsRemote;
  }
  internal sealed partial class Zipper
  {
    internal static SessionContext GetSession() => SessionContext.Current;
  }
  internal sealed partial class Flusher
  {
    internal static DataRecord GetUser(SessionContext session) => session.User;
  }
  internal sealed partial class Scheduler
  {
    internal static int GetTickCount() => Environment.TickCount;
  }
  internal sealed partial class Generator
  {
    internal static object ExecuteQuery(string key) => ServerConfiguration.ServerConfigurationProvider.LoadConfiguration(key);
  }
  internal sealed partial class Materializer
  {
    internal static DateTime GetRemoteDateTime() => (DateTime)ServerConfiguration.ServerConfigurationProvider.LoadConfiguration("GetDateTime");
    // what the record's change handler of RabbitSendObject does is not in the code: it is attached and does nothing more
    internal static PropertyChangedEventHandler CreateHandler() => (sender, e) => { };
  }
  internal sealed partial class Selector
  {
    internal static DataRecord GetHandlers(DataRecord record) => record;
  }
  internal sealed partial class Handler
  {
    internal static void Register(DataRecord record, PropertyChangedEventHandler handler) => record.PropertyChanged += handler;
  }
  // the role names of a user (UserEntity.HasMatchingPerson)
  internal sealed partial class Mutator
  {
    internal static IEnumerable<DataRecord> GetChildren(DataRecord record) => record.Fields.OfType<AttachmentCollection>().SelectMany(c => c);
  }
  internal sealed partial class Bridge
  {
    internal static AttachmentCollection GetRows(RoleCollection roles) => roles.Members;
  }
  internal sealed partial class Hydrator
  {
    internal static IEnumerable<DataRecord> GetRecords(AttachmentCollection rows) => rows;
  }
  internal sealed partial class Optimizer
  {
    internal static DataRecord GetSource(RoleMember member) => member.Source;
  }
  internal sealed partial class Updater
  {
    internal static DataRecord GetParent(DataRecord record) => record.Parent;
  }
  internal sealed partial class Enumerator
  {
    internal static string GetName(DataRecord record) => record.DisplayValue;
  }
  internal sealed partial class Vault
  {
    internal static string GetName(DataRecord record) => record.DisplayValue;
  }
  internal sealed partial class Filter
  {
    internal static string Join(string first, string separator, string second) => string.Join(separator, first, second);
  }
  // context menus
  internal sealed partial class Parser
  {
    internal static void AssignImage(ContextActionList actions, ContextCommand command, string assembly, string resource) => actions.Add(command, assembly, resource);
  }
  internal sealed partial class Uniter
  {
    internal static void SetShowAdded(ContextCommand command, bool value) => command.ShowAdded = value;
  }
  internal sealed partial class Validator
  {
    internal static void SetVisible(ContextCommand command, bool value) => command.Visible = value;
  }
}
