namespace InstanceHolders
{	
    internal sealed class BufferSupport
	{
		internal static BufferSupport Instance;
	}
}
