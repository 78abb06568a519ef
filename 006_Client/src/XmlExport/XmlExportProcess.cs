/*
 * Adds a "save to xml" button and handles the client side of "EntityDataExportProcess", passing
 * other processes to the base class. HandleExport asks for a target file and stores its path under
 * "ExportSettingsPath". It also sets the process value to the export items of the selected
 * modules. HandleExportResult writes the returned byte array to that path.
 */
using System.Collections;
using System.Collections.Generic;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
using VCLib.Client;
using App.Shared;
using System.IO;
namespace XmlExport {
	/// <summary>Выполнение процесса UniversalExportProcess</summary>
	internal class XmlExportProcess : ProcessBase, IButtonProvider {
		public override void Execute(TreeNode2 node, Hashtable parameters) { }

		public override List<ProcessDescriptor> GetProcessDescriptors() {
			List<ProcessDescriptor> descriptors = base.GetProcessDescriptors();
			descriptors.Add(new ProcessDescriptor("EntityDataExportProcess", (string)null));
			return descriptors;
		}

		public override void HandleExport(Process process, ProcessOutput output) { 
			string processName = process.ProcessDefinitionName;
			if (string.Equals(processName, "EntityDataExportProcess")) {
				// The process counts as processed only once the user confirms the dialog;
				// cancelling leaves it false.
				process.IsProcessed = false;
				// A flag on the parent, keyed by process name, lets only the first such process
				// under that parent show the dialog.
				if (process.Parent[process.ProcessDefinitionName] != null) {
          return;
				}
				process.Parent[process.ProcessDefinitionName] = true; 
				using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()) { 
					dialog.FileName = "Exported.xml";
					dialog.CheckPathExists = false;
					dialog.DefaultExt = Path.GetExtension(dialog.FileName);
					dialog.Filter = string.Format("{0} файл (*.{0})|*.{0}|Все файлы (*.*)|*.*", dialog.DefaultExt);
					if (!(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)) { 
						return; 
					} 
					process["ExportSettingsPath"] = dialog.FileName; process.IsProcessed = true; 
				}
				List<ExportItem> items = new List<ExportItem>(); 
				// Each module gives its held record, or the entity is loaded by name and key when
				// none is held.
				foreach (ModuleDescriptor module in ProcessItems.Select<ModuleDescriptor>(process, (ProcessItems.ItemFilter<ModuleDescriptor>)null)) { ExportItem item = module.Record ?? CommandEntity.Load(module.EntityName, module.Key); items.Add(item); }
				process.Value = items;
				return;
			} 
			base.HandleExport(process, output);
		}

		public override void HandleExportResult(Process process, ProcessOutput output) { 
			string processName = process.ProcessDefinitionName;
			if (string.Equals(processName, "EntityDataExportProcess")) { 
				string path = (string)process["ExportSettingsPath"]; 
				// Nothing is written without a non-empty path and byte-array output.
				if (!string.IsNullOrEmpty(path) && output.Value is byte[] data) { 
					File.WriteAllBytes(path, data); 
				}
				return; 
			} 
			base.HandleExportResult(process, output); 
		}

		public void AddButtons(TreeNode2 node, ModuleDescriptor module, string key, OperationMode mode) {
			node.AddButton(SingletonHolder0352.CreateCommand("Сохранить в xml", "EntityDataExportProcess"), "ZENDEVIA.Client", "ZENDEVIA.Client.Resources.Save.ico");
		}
	}
}
