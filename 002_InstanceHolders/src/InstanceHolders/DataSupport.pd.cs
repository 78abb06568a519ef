namespace InstanceHolders
{	
    internal sealed class DataSupport
	{
		internal static DataSupport Instance;
	}
}
