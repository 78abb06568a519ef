namespace InstanceHolders
{	
    internal sealed class AsyncSupport
	{
		internal static AsyncSupport Instance;
	}
}
