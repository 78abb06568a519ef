namespace InstanceHolders
{	
    internal sealed partial class CommandInvoker
	{
		internal static CommandInvoker Instance;
	}
}
