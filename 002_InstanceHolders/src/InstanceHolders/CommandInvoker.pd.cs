namespace InstanceHolders
{	
    internal sealed class CommandInvoker
	{
		internal static CommandInvoker Instance;
	}
}
