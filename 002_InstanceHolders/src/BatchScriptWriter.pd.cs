using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using InstanceHolders;

namespace SqlBatchWriting
{    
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
            WriterLifecycle.Close(this, true);
        }
        protected override void Dispose(bool disposing)
        {
            WriterLifecycle.Dispose(this, disposing);
        }
        public override Encoding Encoding
        {
            get
            {
                if((unicodeEncoding == null))
                {
                    unicodeEncoding = new UnicodeEncoding(false, false);
                }
                return unicodeEncoding;
            }
        }
        public override void Write(char value)
        {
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
            if((((buffer.Length - index) < count)))
            {
                throw new ArgumentException("Argument_InvalidOffLen");
            }
            InstanceHolder25.WriteChars(this, new CharArrayView(){
                chars = buffer
            }, index, count);
        }
        public override void Write(string value)
        {
            InstanceHolder25.WriteChars(this, new StringCharView(){
                text = value
            }, 0, StringLengthReader.GetLength(value));
        }
        internal void WriteChars(ICharSource source, int index, int count)
        {
            if((count > 0))
            {
                for(int end = (index + count), position = index; (position < end); position++)
                {
                    char current = StringCharReader.GetChar(source, position);
                    if(noWhiteSpace && ((current == ' ') 
                                || (current == '\t')))
                    {
                        if((InstanceHolder18.GetLength(CurrentLine) == 0))
                        {
                            continue;
                        }
                        if((trailingWhitespaceStart == 0))
                        {
                            trailingWhitespaceStart = InstanceHolder18.GetLength(CurrentLine);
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
                                    && (StringCharReader.GetChar(source, next) == '\n'))))
                        {
                            position++;
                        }
                        if((InstanceHolder18.GetLength(CurrentLine) != 0))
                        {										
                            string line;
                            if((trailingWhitespaceStart > 0))
                            {
                                line = StringBuilderSlicer.Slice(CurrentLine, 0, trailingWhitespaceStart);
                            }
                            else
                            {
                                line = InstanceHolder23.GetText(CurrentLine);
                            }
                            InstanceHolder29.Clear(CurrentLine);
                            if((((InstanceHolder43.Matches(dialect, "MSSQL2000") 
                                        && InstanceHolder34.Matches(line, "go", StringComparison.InvariantCultureIgnoreCase)) 
                                        || (InstanceHolder43.Matches(dialect, "POSTGRE") 
                                        && InstanceHolder34.Matches(line, "--pgsql:go", StringComparison.InvariantCultureIgnoreCase)))))
                            {
                                if((noWhiteSpace == false))
                                {
                                    StringBuilderAppender.Append(batch, line);
                                }
                                string command = InstanceHolder23.GetText(batch);
                                InstanceHolder29.Clear(batch);
                                CommandInvoker.Invoke(execCommand, command);
                                HasExecuted = true;
                            }
                            else
                            {
                                StringBuilderAppender.Append(batch, line);
                            }
                        }						
                    }
                    else
                    {
                        InstanceHolder10.Append(CurrentLine, current);
                    }
                }
            }
        }
        public override void Flush()
        {
            if((InstanceHolder18.GetLength(CurrentLine) > 0))
            {
                string line;
                if((trailingWhitespaceStart > 0))
                {
                    line = StringBuilderSlicer.Slice(CurrentLine, 0, trailingWhitespaceStart);
                }
                else
                {
                    line = InstanceHolder23.GetText(CurrentLine);
                }
                InstanceHolder29.Clear(CurrentLine);
                StringBuilderAppender.Append(batch, line);
            }
            if((InstanceHolder18.GetLength(batch) > 0))
            {						
                string command = InstanceHolder23.GetText(batch);
                InstanceHolder29.Clear(batch);
                CommandInvoker.Invoke(execCommand, command);
                HasExecuted = true;
            }
            InstanceHolder04.FlushBase(this);
        }
        public override Task WriteAsync(char value)
        {
            CharWriteAsync.Write(this, value); 
            return InstanceHolder31.GetCompletedTask();
        } 
        public override Task WriteAsync(string value)
        {
            StringWriteAsync.Write(this, value); 
            return InstanceHolder31.GetCompletedTask();
        }
        public override Task WriteAsync(char[] buffer, int index, int count)
        {
            InstanceHolder16.Write(this, buffer, index, count); 
            return InstanceHolder31.GetCompletedTask();
        }
        public override Task WriteLineAsync(char value)
        {
            CharWriteAsync.WriteLine(this, value);
            return InstanceHolder31.GetCompletedTask();
        }		
        public override Task WriteLineAsync(string value)
        {
            StringWriteAsync.WriteLine(this, value);
            return InstanceHolder31.GetCompletedTask();
        }		
        public override Task WriteLineAsync(char[] buffer, int index, int count)
        {
            InstanceHolder16.WriteLine(this, buffer, index, count);
            return InstanceHolder31.GetCompletedTask();
        }			
        public override Task FlushAsync()
        {
            InstanceHolder04.Flush(this);
            return InstanceHolder31.GetCompletedTask();
        }
        public static Task GetCompletedTask()
        {
            Task task = completedTask;
            if((task == null))
            {
                Task<bool> result = Task.FromResult<bool>(false);
                completedTask = result;
                task = result;
            }
            return task;
        }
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
                get {return InstanceHolder45.GetChar(this.text, index);}
            }
        }
    }
}
