namespace InstanceHolders
{	
    internal sealed class UriSupport
	{
		internal static UriSupport Instance;
	}
}
