namespace InstanceHolders
{	
    internal sealed class StringWriteAsync
	{
		internal static StringWriteAsync WriteAction;
		internal static StringWriteAsync WriteLineAction;
	}
}
