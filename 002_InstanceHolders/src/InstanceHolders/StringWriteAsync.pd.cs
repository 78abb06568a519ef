namespace InstanceHolders
{	
    internal sealed partial class StringWriteAsync
	{
		internal static StringWriteAsync WriteAction;
		internal static StringWriteAsync WriteLineAction;
	}
}
