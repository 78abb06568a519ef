namespace InstanceHolders
{	
    internal sealed class PathSupport
	{
		internal static PathSupport Instance;
	}
}
