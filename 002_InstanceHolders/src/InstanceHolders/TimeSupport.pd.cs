namespace InstanceHolders
{	
    internal sealed class TimeSupport
	{
		internal static TimeSupport Instance;
	}
}
