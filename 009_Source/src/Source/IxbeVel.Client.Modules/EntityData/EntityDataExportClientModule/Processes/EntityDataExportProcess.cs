/*
 * Adds an "EntityDataExportProcess" export that saves persisted states to a user-chosen file, and
 * passes every other process name to the base export logic. RunExportProcess asks for a target
 * path and builds the result list. SaveExportedFile later reads that path back from the process
 * and writes the result bytes there. The path stored under "ExportSettingsPath" is the only state
 * passed between the two calls.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using VCLib.Expressions;
using IxbeVel.Entities;

namespace EntityDataExport
{
    internal class EntityDataExporter : DataExportProcess, IBaseProcess
    {
        public override void LoadParameters(ClientContext context, Hashtable processContext)
        {
        }

        public override List<Output> GetProcessDefinitions()
        {
            var outputs = this.CreateDefaultOutputs();
            // The null second argument is passed as it stands; the default outputs are kept and
            // this one is appended.
            outputs.Add(new Output("EntityDataExportProcess", null));
            return outputs;
        }

        public override void RunExportProcess(Process process, ProcessOutput output)
        {
            var processName = process.GetName();
            if (processName != "EntityDataExportProcess")
            {
                base.RunExportProcess(process, output);
                return;
            }

            process.Handled = false;
            // The context flag is set before the dialog opens, so any later run of this process in
            // the same context returns here, even after a cancel.
            if (process.Context.GetValue(process.GetName()) != null)
            {
                return;
            }

            process.Context.SetValue(process.GetName(), true);

            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = "Exported.xml";
                dialog.CheckPathExists = false;
                dialog.InitialDirectory = ProcessClientHelper.GetDocumentsPath(dialog.FileName);
                dialog.Filter = "{0} файл (*.{0})|*.{0}|Все файлы (*.*)|*.*".StringFormat(dialog.DefaultExt);

                // On cancel, Handled stays false and no result list is built.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                process.SetValue("ExportSettingsPath", dialog.FileName);
                process.Handled = true;
            }

            var stateInfos = new List<PersistStateParameterInfo>();

            // Every PersistState bound to the process becomes one parameter info in the result
            // list.
            var persistentStates = AssociationExpression.Create<PersistState>(process, null);

            foreach (var persistentState in persistentStates)
            {
                stateInfos.Add(ProcessClientHelper.GetPersistStateParameterInfo(persistentState));
            }

            ProcessStandardHelper.SetResultAsList(process, stateInfos);
        }

        public override void SaveExportedFile(Process process, ProcessOutput output)
        {
            var processName = process.GetName();
            if (processName != "EntityDataExportProcess")
            {
                base.SaveExportedFile(process, output);
                return;
            }

            // An empty or blank path skips the write, and so does a result that is not a byte
            // array.
            var exportSettingsPath = (string)process.GetValue("ExportSettingsPath");
            if (!string.IsNullOrWhiteSpace(exportSettingsPath))
            {
                if (ProcessClientHelper.GetResult(output, process) is byte[] bytes)
                {
                    FileHelper.ForceWrite(exportSettingsPath, bytes);
                }
            }
        }

        public void RegisterMenuItem(ClientContext context, PersistState state, string processName, BaseProcessParameterInfo parameter)
        {
            // The menu entry reuses the process name that RunExportProcess and SaveExportedFile
            // check.
            VisibilityHelper.SetVisible(context, ProcessFactory.Create("Сохранить в xml", "EntityDataExportProcess"), "IxbeVel.Client", "IxbeVel.Client.Resources.Save.ico");
        }
    }
}
