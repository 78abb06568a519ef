namespace InstanceHolders
{	
    internal sealed class ObjectSupport
	{
		internal static ObjectSupport Instance;
	}
}
