/*
 * Adds "up" and "down" move commands for an activity classifier record to a tree node, while
 * Execute does nothing itself. In Select mode both buttons are always added. In Update mode each
 * button appears only when the record has a neighbour on that side, read from its previous and
 * next classifier properties.
 */
using System.Collections;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
using VCLib.Client;
using App.Shared;
namespace ActivityMove { using ActivityClassifier = ActivityClassifierModels.ActivityClassifierEntity;
	internal class ActivityMoveProcess : ProcessBase, IButtonProvider {
		public override void Execute(TreeNode2 node, Hashtable parameters) { }
		public void AddButtons(TreeNode2 node, ModuleDescriptor module, string key, OperationMode mode) {
		ActivityClassifier classifier = module.Record as ActivityClassifier;
			// Records of any other type get no buttons.
			if (classifier == null) { return; }
			// In any mode other than Select or Update both neighbours stay null, so neither button
			// is added.
			ActivityClassifier previous = null, next = null;
			if (mode == OperationMode.Update) {
				previous = classifier.GetProperty(ActivityClassifier.PrevActivityClassifierColumn) as ActivityClassifier;
				next = classifier.GetProperty(ActivityClassifier.NextActivityClassifierColumn) as ActivityClassifier;
			}
			if (mode == OperationMode.Select || previous != null) {
				node.AddButton(SingletonHolder0352.CreateCommand("Вверх", "MOVE_ACTIVITY_CLASSIFIER_UP"), "VCLib.Client", "VCLib.Client.Resources.blue_up.ico", ButtonGroup.Dependence);
			}
			if (mode == OperationMode.Select || next != null) {
				node.AddButton(SingletonHolder0352.CreateCommand("Вниз", "MOVE_ACTIVITY_CLASSIFIER_DOWN"), "VCLib.Client", "VCLib.Client.Resources.blue_down.ico", ButtonGroup.Dependence);
			}
		}
	}
}
