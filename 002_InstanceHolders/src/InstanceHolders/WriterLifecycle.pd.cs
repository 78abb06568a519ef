namespace InstanceHolders
{	
    internal sealed partial class WriterLifecycle
	{
		internal static WriterLifecycle CloseAction;
		internal static WriterLifecycle DisposeAction;
	}
}
