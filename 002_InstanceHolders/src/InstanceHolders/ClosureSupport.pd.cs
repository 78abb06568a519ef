namespace InstanceHolders
{	
    internal sealed class ClosureSupport
	{
		internal static ClosureSupport Instance;
	}
}
