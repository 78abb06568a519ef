namespace InstanceHolders
{	
    internal sealed class IntervalSupport
	{
		internal static IntervalSupport Instance;
	}
}
