namespace InstanceHolders
{	
    internal sealed partial class StringCharReader
	{
		internal static StringCharReader Instance;
	}
}
