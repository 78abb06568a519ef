/*
 * A process handler whose Execute leaves the node untouched.
 */
using System.Collections;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
namespace NoOpHandlers {
	internal class EmptyProcessHandler : ProcessBase {
		public override void Execute(TreeNode2 node, Hashtable parameters) { }
	}
}
