namespace InstanceHolders
{	
    internal sealed class GuidSupport
	{
		internal static GuidSupport Instance;
	}
}
