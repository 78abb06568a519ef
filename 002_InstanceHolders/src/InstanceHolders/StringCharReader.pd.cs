namespace InstanceHolders
{	
    internal sealed class StringCharReader
	{
		internal static StringCharReader Instance;
	}
}
