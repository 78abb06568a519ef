namespace InstanceHolders
{	
    internal sealed class GuardSupport
	{
		internal static GuardSupport Instance;
	}
}
