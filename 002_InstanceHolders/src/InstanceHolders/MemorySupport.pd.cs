namespace InstanceHolders
{	
    internal sealed class MemorySupport
	{
		internal static MemorySupport Instance;
	}
}
