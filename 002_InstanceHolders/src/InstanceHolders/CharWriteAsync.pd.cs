namespace InstanceHolders
{	
    internal sealed class CharWriteAsync
	{
		internal static CharWriteAsync WriteCharAction;
		internal static CharWriteAsync WriteLineCharAction;
	}
}
