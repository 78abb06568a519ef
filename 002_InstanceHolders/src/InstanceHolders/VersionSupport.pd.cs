namespace InstanceHolders
{	
    internal sealed class VersionSupport
	{
		internal static VersionSupport Instance;
	}
}
