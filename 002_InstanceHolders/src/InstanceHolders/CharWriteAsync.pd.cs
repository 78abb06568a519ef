namespace InstanceHolders
{	
    internal sealed partial class CharWriteAsync
	{
		internal static CharWriteAsync WriteCharAction;
		internal static CharWriteAsync WriteLineCharAction;
	}
}
