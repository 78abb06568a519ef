using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using InstanceHolders;

namespace SqlBatchWriting
{    
    /// <summary>
    /// Splits written text into lines and collects them into batches. Each batch goes to
    /// execCommand when a separator line is met or on Flush. Lines that are empty after trimming
    /// never reach a batch.
    /// </summary>
    public class BatchScriptWriter: TextWriter
    {		
        private static volatile System.Text.UnicodeEncoding unicodeEncoding; 
        private readonly string dialect;
        private readonly CommandCallback execCommand;
        private readonly bool noWhiteSpace;
        private int trailingWhitespaceStart;
        public bool HasExecuted;
        private static volatile Task completedTask;
        public StringBuilder CurrentLine = new StringBuilder();
        private readonly StringBuilder batch = new StringBuilder();
        public BatchScriptWriter(string dialect, CommandCallback execCommand, bool noWhiteSpace = true, IFormatProvider formatProvider = null): base(formatProvider)
        {
            this.noWhiteSpace = noWhiteSpace;
            this.dialect = dialect;
            this.execCommand = execCommand;
        }
        public delegate void CommandCallback(string command);
        public override void Close()
        {
            this.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            WriterLifecycle.Dispose(this, disposing);
        }
        public override Encoding Encoding
        {
            get
            {
                // Concurrent callers may each create an instance, and any one of them can be
                // returned, since they are equal.
                if((unicodeEncoding == null))
                {
                    unicodeEncoding = new UnicodeEncoding(false, false);
                }
                return unicodeEncoding;
            }
        }
        public override void Write(char value)
        {
            // Single characters are rejected. WriteAsync(char) forwards here and throws as well.
            throw new NotSupportedException();
        }
        public override void Write(char[] buffer, int index, int count)
        {
            if((buffer == null))
            {
                throw new ArgumentNullException("buffer", ("ArgumentNull_Buffer"));
            }
            if((index < 0))
            {
                throw new ArgumentOutOfRangeException("index", ("ArgumentOutOfRange_NeedNonNegNum"));
            }
            if((count < 0))
            {
                throw new ArgumentOutOfRangeException("count", ("ArgumentOutOfRange_NeedNonNegNum"));
            }
            // Subtracting avoids overflow in index + count. For example, length 10, index 4 and
            // count 7 gives 6 < 7, which throws.
            if((((buffer.Length - index) < count)))
            {
                throw new ArgumentException("Argument_InvalidOffLen");
            }
            this.WriteChars(new CharArrayView(){
                chars = buffer
            }, index, count);
        }
        public override void Write(string value)
        {
            // A null value throws at value.Length before anything is buffered.
            this.WriteChars(new StringCharView(){
                text = value
            }, 0, value.Length);
        }
        internal void WriteChars(ICharSource source, int index, int count)
        {
            if((count > 0))
            {
                for(int end = (index + count), position = index; (position < end); position++)
                {
                    char current = source[position];
                    // In this mode, spaces and tabs at the start of a line are dropped and a
                    // trailing run is cut off when the line ends.
                    if(noWhiteSpace && ((current == ' ') 
                                || (current == '\t')))
                    {
                        if((CurrentLine.Length == 0))
                        {
                            continue;
                        }
                        // Zero means no whitespace run is open. A run can never start at index 0,
                        // because leading whitespace is skipped, so for "go  " this records 2 and
                        // the line becomes "go".
                        if((trailingWhitespaceStart == 0))
                        {
                            trailingWhitespaceStart = CurrentLine.Length;
                        }
                    }
                    else if ((current != '\r') && (current != '\n'))
                    {
                        trailingWhitespaceStart = 0;
                    }
                    if(((current == '\r') 
                                || (current == '\n')))
                    {
                        int next = (position + 1);
                        if(((current == '\r') 
                                    && ((next < end) 
                                    && (source[next] == '\n'))))
                        {
                            // A CR LF pair inside one call counts as a single break. If the pair
                            // is split across calls, the lone '\n' finds an empty line and is
                            // ignored.
                            position++;
                        }
                        if((CurrentLine.Length != 0))
                        {										
                            string line;
                            if((trailingWhitespaceStart > 0))
                            {
                                line = CurrentLine.ToString(0, trailingWhitespaceStart);
                            }
                            else
                            {
                                line = CurrentLine.ToString();
                            }
                            CurrentLine.Clear();
                            // The dialect is compared ordinally and case-sensitively. Any other
                            // dialect never splits, so all text is sent at Flush.
                            if((((string.Equals(dialect, "MSSQL2000") 
                                        && string.Equals(line, "go", StringComparison.InvariantCultureIgnoreCase)) 
                                        || (string.Equals(dialect, "POSTGRE") 
                                        && string.Equals(line, "--pgsql:go", StringComparison.InvariantCultureIgnoreCase)))))
                            {
                                // When whitespace is kept, the separator line stays in the
                                // command, and it only matches if it has no surrounding spaces.
                                if((noWhiteSpace == false))
                                {
                                    batch.AppendLine(line);
                                }
                                string command = batch.ToString();
                                // The batch is cleared before the callback runs, so a callback
                                // that throws cannot cause the same text to be sent again, and
                                // HasExecuted is then left unchanged. Two separators in a row pass
                                // an empty command.
                                batch.Clear();
                                execCommand(command);
                                // Once set, this is never reset by this class.
                                HasExecuted = true;
                            }
                            else
                            {
                                batch.AppendLine(line);
                            }
                        }						
                    }
                    else
                    {
                        CurrentLine.Append(current);
                    }
                }
            }
        }
        public override void Flush()
        {
            // An unterminated final line joins the pending batch.
            if((CurrentLine.Length > 0))
            {
                string line;
                if((trailingWhitespaceStart > 0))
                {
                    line = CurrentLine.ToString(0, trailingWhitespaceStart);
                }
                else
                {
                    line = CurrentLine.ToString();
                }
                CurrentLine.Clear();
                batch.AppendLine(line);
            }
            if((batch.Length > 0))
            {						
                string command = batch.ToString();
                batch.Clear();
                execCommand(command);
                HasExecuted = true;
            }
            InstanceHolder04.FlushBase(this);
        }
        /// <summary>
        /// The async overloads run synchronously on the caller's thread and throw directly instead
        /// of returning a faulted task.
        /// </summary>
        public override Task WriteAsync(char value)
        {
            this.Write(value); 
            return BatchScriptWriter.GetCompletedTask();
        } 
        public override Task WriteAsync(string value)
        {
            this.Write(value); 
            return BatchScriptWriter.GetCompletedTask();
        }
        public override Task WriteAsync(char[] buffer, int index, int count)
        {
            this.Write(buffer, index, count); 
            return BatchScriptWriter.GetCompletedTask();
        }
        public override Task WriteLineAsync(char value)
        {
            this.WriteLine(value);
            return BatchScriptWriter.GetCompletedTask();
        }		
        public override Task WriteLineAsync(string value)
        {
            this.WriteLine(value);
            return BatchScriptWriter.GetCompletedTask();
        }		
        public override Task WriteLineAsync(char[] buffer, int index, int count)
        {
            this.WriteLine(buffer, index, count);
            return BatchScriptWriter.GetCompletedTask();
        }			
        public override Task FlushAsync()
        {
            this.Flush();
            return BatchScriptWriter.GetCompletedTask();
        }
        public static Task GetCompletedTask()
        {
            // A racing first call may create more than one task, and any of them can be returned.
            Task task = completedTask;
            if((task == null))
            {
                Task<bool> result = Task.FromResult<bool>(false);
                completedTask = result;
                task = result;
            }
            return task;
        }
        /// <summary>
        /// Lets WriteChars read arrays and strings through one loop without copying the string.
        /// </summary>
        public interface ICharSource
        {
            char this[int index]
            {
                get;
            }
        }
        private struct CharArrayView: ICharSource
        {
            public char[] chars;
            public char this[int index]
            {
                get
                {
                    return this.chars[index];
                }
            }
        }
        private struct StringCharView: ICharSource
        {
            public string text;
            public char this[int index]
            {
                get {return this.text[index];}
            }
        }
    }
}
