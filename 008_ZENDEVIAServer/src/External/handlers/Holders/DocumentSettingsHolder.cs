/*
 * Keeps document-settings entities keyed by their GUID string and offers the set of distinct
 * specification-setting ids found across all of them. The constructor publishes the holder through
 * the static Instance. Start and stop hand off to CommonMethods, and stopping also drops the
 * cached id set so that the next DistinctKeys call rebuilds it from the entries loaded at that
 * time. CreateProcessInfo lists all fields plus nested paths into the entities and the
 * specification settings with their items and entity names.
 */
using System.Collections.Generic;
using Entries;
using HolderItem = DocumentSettingsModel.DocumentSettings;
using ProcessFields = DocumentSpecifications.DocumentSpecificationSetting;

namespace DocumentSettings
{
    public class DocumentSettingsHolder : KeyedHolderBase<string, HolderItem>
    {
        /// <summary>
        /// Assigned in every constructor call, so it refers to the most recently constructed
        /// holder.
        /// </summary>
        public static DocumentSettingsHolder Instance;
        /// <summary>
        /// Lazily built result of DistinctKeys: null means it has not been built yet, and
        /// StopListeners sets it back to null.
        /// </summary>
        private HashSet<string> _documentSettingsIds = null;

        public DocumentSettingsHolder()
        {
            Log.FormattedTrace($"Холдер настройки формирования документов");

            Priority = 3;
            HolderEntityClassName = "ZENDEVIA.DOCUMENT_SETTINGS";

            Instance = this;
        }

        /// <summary>
        /// Builds the set on the first call only, and later calls return that same set until
        /// StopListeners clears it. Each specification setting is cast to ProcessFields, which
        /// throws InvalidCastException on any other type. For example, entries holding ids X, X and
        /// Y give {X, Y}.
        /// </summary>
        public HashSet<string> DistinctKeys()
        {
            if (_documentSettingsIds == null)
            {
                _documentSettingsIds = new HashSet<string>();

                foreach (var docSettings in innerHashtable.Values)
                {
                    foreach (var doc in docSettings.DocumentSpecificationSettings)
                    {
                        if (!_documentSettingsIds.Contains(((ProcessFields)doc).DocumentSpecificationSettingId.ToString()))
                            _documentSettingsIds.Add(((ProcessFields)doc).DocumentSpecificationSettingId.ToString());
                    }
                }
            }

            return _documentSettingsIds;
        }

        protected override void StartListeners()
        {
            CommonMethods.OnHolderStart(this);
        }

        protected override void StopListeners()
        {
            CommonMethods.OnHolderStop(this);

            // Resetting here makes the next DistinctKeys call rebuild from the entries present
            // then.
            _documentSettingsIds = null;
        }

        protected override void LoadConfiguration()
        {
            base.LoadConfiguration();
        }

        public override List<ProcessDescriptor> GetProcesses()
        {
            return CommonMethods.GetProcessDefinitions(this);
        }

        protected override string GetKey(HolderItem holderEntity)
        {
            // Entries are keyed by the entity's GUID in string form.
            return MetadataCommonMethods.GetGuid(holderEntity).ToString();
        }

        public override void BuildKernelInsert(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
        }

        protected override ProcessInfo CreateProcessInfo()
        {
            var info = base.CreateProcessInfo();

            info.AddField(PropertyName.All);
            // Pulls every property of the related entities.
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.EntitiesProperty, PropertyName.All }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, PropertyName.All }));
            // Reaches two levels down, into the items of each specification setting.
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.DocumentSpecificationSettingItemsKey, PropertyName.All }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.ItemsEntityKey, VCLib.Entities.EntityCollection.NameField }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.DocumentSpecificationSettingsProperty, ProcessFields.DocumentItemEntityKey, VCLib.Entities.EntityCollection.NameField }));

            return info;
        }
    }
}
