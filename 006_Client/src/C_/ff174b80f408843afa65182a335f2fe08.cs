using System.Collections;
using System.Collections.Generic;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
using VCLib.Client;
using App.Shared;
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
			string processName = SingletonHolder0162.GetName(process);
			if (SingletonHolder0472.AreEqual(processName, "EntityDataExportProcess")) {
				SingletonHolder0014.SetCanContinue(process, false);
				if (SingletonHolder012.GetParameter(SingletonHolder0933.GetParentProcess(process), SingletonHolder0162.GetName(process)) != null) {
          return;
				}
				SingletonHolder1592.SetParameter(SingletonHolder0933.GetParentProcess(process), SingletonHolder0162.GetName(process), true); 
				using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()) { 
					SingletonHolder163.SetFileName(dialog, "Exported.xml");
					SingletonHolder1362.SetFlag(dialog, false);
					SingletonHolder163.SetDefaultExt(dialog, SingletonHolder1042.GetExtension(SingletonHolder0743.GetFileName(dialog)));
					SingletonHolder163.SetFilter(dialog, SingletonHolder1394.Format("{0} файл (*.{0})|*.{0}|Все файлы (*.*)|*.*", SingletonHolder0743.GetDefaultExt(dialog)));
					if (!(SingletonHolder033.ShowDialog(dialog) == System.Windows.Forms.DialogResult.OK)) { 
						return; 
					} 
					SingletonHolder1592.SetParameter(process, "ExportSettingsPath", SingletonHolder0743.GetFileName(dialog)); SingletonHolder0014.SetCanContinue(process, true); 
				}
				List<ExportItem> items = new List<ExportItem>(); 
				foreach (ModuleDescriptor module in ProcessItems.Select<ModuleDescriptor>(process, (ProcessItems.ItemFilter<ModuleDescriptor>)null)) { ExportItem item = SingletonHolder0463.CreateExportItem(module); items.Add(item); }
				SingletonHolder1674.SetExportItems(process, items);
				return;
			} 
			base.HandleExport(process, output);
		}

		public override void HandleExportResult(Process process, ProcessOutput output) { 
			string processName = SingletonHolder0162.GetName(process);
			if (SingletonHolder0472.AreEqual(processName, "EntityDataExportProcess")) { 
				string path = (string)SingletonHolder012.GetParameter(process, "ExportSettingsPath"); 
				if (!SingletonHolder0722.IsNullOrEmpty(path) && SingletonHolder1564.GetResult(output, process) is byte[] data) { 
					SingletonHolder094.WriteAllBytes(path, data); 
				}
				return; 
			} 
			base.HandleExportResult(process, output); 
		}

		public void AddButtons(TreeNode2 node, ModuleDescriptor module, string key, OperationMode mode) {
			SingletonHolder113.AddButton(node, SingletonHolder0352.CreateCommand("Сохранить в xml", "EntityDataExportProcess"), "ZENDEVIA.Client", "ZENDEVIA.Client.Resources.Save.ico");
		}
	}
}
