using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using SqlBatchWriting;

namespace InstanceHolders
{
	// The calls that BatchScriptWriter makes through holder classes: each forwards to the instance or BCL call it stands for.
	internal sealed partial class WriterLifecycle
	{
		internal static void Close(TextWriter writer, bool disposing) => writer.Dispose();
		internal static void Dispose(TextWriter writer, bool disposing) { } // base.Dispose(bool): TextWriter's is empty
	}

	internal sealed partial class StringLengthReader
	{
		internal static int GetLength(string text) => text.Length;
	}

	internal sealed partial class StringCharReader
	{
		internal static char GetChar(BatchScriptWriter.ICharSource source, int index) => source[index];
	}

	internal sealed partial class StringBuilderSlicer
	{
		internal static string Slice(StringBuilder builder, int start, int length) => builder.ToString(start, length);
	}

	internal sealed partial class StringBuilderAppender
	{
		internal static void Append(StringBuilder builder, string line) => builder.AppendLine(line);
	}

	internal sealed partial class CommandInvoker
	{
		internal static void Invoke(BatchScriptWriter.CommandCallback callback, string command) => callback(command);
	}

	internal sealed partial class CharWriteAsync
	{
		internal static void Write(TextWriter writer, char value) => writer.Write(value);
		internal static void WriteLine(TextWriter writer, char value) => writer.WriteLine(value);
	}

	internal sealed partial class StringWriteAsync
	{
		internal static void Write(TextWriter writer, string value) => writer.Write(value);
		internal static void WriteLine(TextWriter writer, string value) => writer.WriteLine(value);
	}

	internal static class InstanceHolder04
	{
		internal static void FlushBase(TextWriter writer) { } // base.Flush(): TextWriter's is empty
	}

	internal static class InstanceHolder10
	{
		internal static void Append(StringBuilder builder, char value) => builder.Append(value);
	}

	internal static class InstanceHolder16
	{
		internal static void Write(TextWriter writer, char[] buffer, int index, int count) => writer.Write(buffer, index, count);
		internal static void WriteLine(TextWriter writer, char[] buffer, int index, int count) => writer.WriteLine(buffer, index, count);
	}

	internal static class InstanceHolder18
	{
		internal static int GetLength(StringBuilder builder) => builder.Length;
	}

	internal static class InstanceHolder23
	{
		internal static string GetText(StringBuilder builder) => builder.ToString();
	}

	internal static class InstanceHolder29
	{
		internal static void Clear(StringBuilder builder) => builder.Clear();
	}

	internal static class InstanceHolder34
	{
		internal static bool Matches(string first, string second, StringComparison comparison) => string.Equals(first, second, comparison);
	}

	internal static class InstanceHolder43
	{
		internal static bool Matches(string first, string second) => string.Equals(first, second);
	}

	internal static class InstanceHolder45
	{
		internal static char GetChar(string text, int index) => text[index];
	}
}
