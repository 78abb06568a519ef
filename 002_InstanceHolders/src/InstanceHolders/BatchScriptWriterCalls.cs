using System.IO;

namespace InstanceHolders
{
	// The calls that BatchScriptWriter makes through holder classes: each forwards to the instance or BCL call it stands for.
	internal sealed partial class WriterLifecycle
	{
		internal static void Dispose(TextWriter writer, bool disposing) { } // base.Dispose(bool): TextWriter's is empty
	}

	internal static class InstanceHolder04
	{
		/// <summary>
		/// TextWriter.Flush writes nothing, so the empty body behaves the same as the base call.
		/// </summary>
		internal static void FlushBase(TextWriter writer) { } // base.Flush(): TextWriter's is empty
	}
}
