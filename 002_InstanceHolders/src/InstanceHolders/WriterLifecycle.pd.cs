namespace InstanceHolders
{	
    internal sealed class WriterLifecycle
	{
		internal static WriterLifecycle CloseAction;
		internal static WriterLifecycle DisposeAction;
	}
}
