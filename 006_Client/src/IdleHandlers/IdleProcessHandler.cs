/*
 * A process handler whose Execute ignores its node and parameters.
 */
using System.Collections;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
namespace IdleHandlers {
	internal class IdleProcessHandler : ProcessBase {
		public override void Execute(TreeNode2 node, Hashtable parameters) { }
	}
}
