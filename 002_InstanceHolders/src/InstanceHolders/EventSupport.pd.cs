namespace InstanceHolders
{	
    internal sealed class EventSupport
	{
		internal static EventSupport Instance;
	}
}
