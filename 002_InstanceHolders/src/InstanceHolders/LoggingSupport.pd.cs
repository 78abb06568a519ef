namespace InstanceHolders
{	
    internal sealed class LoggingSupport
	{
		internal static LoggingSupport Instance;
	}
}
