namespace InstanceHolders
{	
    internal sealed partial class StringLengthReader
	{
		internal static StringLengthReader Instance;
	}
}
