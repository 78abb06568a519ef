namespace InstanceHolders
{	
    internal sealed class WriterSupport
	{
		internal static WriterSupport Primary;
		internal static WriterSupport Secondary;
		internal static WriterSupport Tertiary;
	}
}
