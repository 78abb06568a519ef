namespace InstanceHolders
{	
    internal sealed class DelegateSupport
	{
		internal static DelegateSupport Instance;
	}
}
