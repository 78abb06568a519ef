namespace InstanceHolders
{	
    internal sealed class StringLengthReader
	{
		internal static StringLengthReader Instance;
	}
}
