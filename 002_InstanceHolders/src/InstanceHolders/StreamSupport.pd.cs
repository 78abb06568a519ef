namespace InstanceHolders
{	
    internal sealed class StreamSupport
	{
		internal static StreamSupport Instance;
	}
}
