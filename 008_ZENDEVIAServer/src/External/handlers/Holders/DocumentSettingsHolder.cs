using System.Collections.Generic;
using Entries;

namespace DocumentSettings
{
    public class DocumentSettingsHolder : KeyedHolderBase<string, HolderItem>
    {
        public static DocumentSettingsHolder Instance;
        private HashSet<string> _documentSettingsIds = null;

        public DocumentSettingsHolder()
        {
            Log.FormattedTrace($"Холдер настройки формирования документов");

            Priority = 3;
            HolderEntityClassName = "ZENDEVIA.DOCUMENT_SETTINGS";

            Instance = this;
        }

        public HashSet<string> DistinctKeys()
        {
            if (_documentSettingsIds == null)
            {
                _documentSettingsIds = new HashSet<string>();

                foreach (var docSettings in innerHashtable.Values)
                {
                    foreach (var doc in docSettings.DOC)
                    {
                        if (!_documentSettingsIds.Contains(((ProcessFields)doc).Id.ToString()))
                            _documentSettingsIds.Add(((ProcessFields)doc).Id.ToString());
                    }
                }
            }

            return _documentSettingsIds;
        }

        protected override void OnStart()
        {
            CommonMethods.OnHolderStart(this);
        }

        protected override void OnStop()
        {
            CommonMethods.OnHolderStop(this);

            _documentSettingsIds = null;
        }

        protected override void OnReload()
        {
            base.OnReload();
        }

        public override List<ProcessDescriptor> GetProcesses()
        {
            return CommonMethods.GetProcessDefinitions(this);
        }

        protected override string GetKey(HolderItem holderEntity)
        {
            return MetadataCommonMethods.GetGuid(holderEntity).ToString();
        }

        public override void HandleProcessOutput(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
        }

        protected override ProcessInfo CreateProcessInfo()
        {
            var info = base.CreateProcessInfo();

            info.AddField(PropertyName.All);
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.Owner, PropertyName.All }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.Documents, PropertyName.All }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.Documents, ProcessFields.PrintForms, PropertyName.All }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.Documents, ProcessFields.Template, NamedFields.Name }));
            info.AddPath(new ParameterSet(new QueryNode[] { HolderItem.Documents, ProcessFields.Format, NamedFields.Name }));

            return info;
        }
    }
}
