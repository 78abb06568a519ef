namespace InstanceHolders
{	
    internal sealed class ByteSupport
	{
		internal static ByteSupport Instance;
	}
}
