namespace InstanceHolders
{	
    internal sealed class HashSupport
	{
		internal static HashSupport Instance;
	}
}
