namespace InstanceHolders
{	
    internal sealed class DecimalSupport
	{
		internal static DecimalSupport Instance;
	}
}
