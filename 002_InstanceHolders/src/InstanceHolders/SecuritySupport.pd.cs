namespace InstanceHolders
{	
    internal sealed class SecuritySupport
	{
		internal static SecuritySupport Instance;
	}
}
