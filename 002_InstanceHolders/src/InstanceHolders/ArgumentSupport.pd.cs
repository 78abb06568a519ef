namespace InstanceHolders
{	
    internal sealed class ArgumentSupport
	{
		internal static ArgumentSupport Instance;
	}
}
