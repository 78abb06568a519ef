namespace InstanceHolders
{	
    internal sealed class StringBuilderAppender
	{
		internal static StringBuilderAppender Appender;
		internal static StringBuilderAppender AltAppender;
	}
}
