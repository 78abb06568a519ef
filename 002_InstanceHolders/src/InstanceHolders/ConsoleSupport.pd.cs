namespace InstanceHolders
{	
    internal sealed class ConsoleSupport
	{
		internal static ConsoleSupport Instance;
	}
}
