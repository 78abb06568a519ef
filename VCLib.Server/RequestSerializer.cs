using System;
using System.Xml;
using VCLib.Expressions;

namespace ExpressionSerialization
{
    /// <summary>Writes a request (a lexem run as a server process) as its stored form &lt;lx name="…" flags="…"/&gt; and reads it back.</summary>
    public class RequestSerializer
    {
        public XmlElement Serialize(ObjectLexem lexem, XmlDocument document)
        {
            XmlElement data = document.CreateElement("lx");
            data.SetAttribute("name", lexem.ProcessName);
            data.SetAttribute("flags", lexem.Flags ?? "");
            return data;
        }

        public ObjectLexem Deserialize(XmlElement data)
        {
            ObjectLexem lexem = (ObjectLexem)Activator.CreateInstance(LexemRegistry.Types[data.GetAttribute("name")]);
            lexem.ReadFrom(new TargetData(data));
            return lexem;
        }
    }
}
