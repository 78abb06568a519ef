namespace InstanceHolders
{	
    internal sealed partial class StringBuilderAppender
	{
		internal static StringBuilderAppender Appender;
		internal static StringBuilderAppender AltAppender;
	}
}
