namespace InstanceHolders
{	
    internal sealed class ResourceSupport
	{
		internal static ResourceSupport Instance;
	}
}
