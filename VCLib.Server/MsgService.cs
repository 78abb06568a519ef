using System;

namespace VCLib.Communication
{
    /// <summary>A service answering named requests (the server's message service).</summary>
    public interface IMsgService
    {
        MsgResponse Operation(MsgRequest request);
    }

    /// <summary>A request to a message service: its name and its data (XML).</summary>
    public class MsgRequest
    {
        public string Name { get; set; }
        public string XML { get; set; }
    }

    /// <summary>The answer of a message service: the name of its result and its data (XML).</summary>
    public class MsgResponse
    {
        public string ResultName { get; set; }
        public string XML { get; set; }
    }
}

namespace VCLib.Common
{
    public static class ExceptionStringifier
    {
        public static string Stringify(Exception exception) => exception.ToString();
    }
}
