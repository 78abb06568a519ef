using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using VCLib.Entities;

namespace VCLib.Expressions
{
    public enum DataType
    {
        Object,
        String,
        Integer,
        Decimal,
        Boolean,
        DateTime,
        GUID,
        List
    }

    /// <summary>A node of an expression (a "lexem").</summary>
    [Serializable]
    public abstract class Lexem
    {
        public virtual DataType GetDataType(Lexem owner) => DataType.Object;
    }

    /// <summary>A constant Guid.</summary>
    [Serializable]
    public class LValueGUID : Lexem
    {
        public LValueGUID(Guid value)
        {
            Value = value;
        }

        public Guid Value { get; }
        public override DataType GetDataType(Lexem owner) => DataType.GUID;
    }

    [Serializable]
    public class ListLexem : Lexem
    {
        public ListLexem(params Lexem[] items)
        {
            Items = items;
        }

        public Lexem[] Items { get; }
        public override DataType GetDataType(Lexem owner) => DataType.List;
    }

    /// <summary>A lexem that has a computed value (its "name"), e.g. a list of ids read from the server.</summary>
    public interface ILexemNameable
    {
        Lexem Name { get; }
        bool NameSpecified { get; }
        void CalcName(ObjectDefinition visitor, Hashtable param);
    }

    /// <summary>The stored form of a lexem: an XML element.</summary>
    public class TargetData
    {
        public TargetData(XmlElement data)
        {
            Data = data;
        }

        public XmlElement Data { get; }
    }

    /// <summary>A system function lexem, run as a server process: its arguments, flags, process name and shown name.</summary>
    [Serializable]
    public abstract class ObjectLexem : Lexem, ICloneable
    {
        protected ObjectLexem()
        {
        }

        protected ObjectLexem(ListLexem arguments)
        {
            Arguments = arguments;
        }

        protected ObjectLexem(ObjectLexem etalon)
        {
            Arguments = etalon.Arguments;
            Flags = etalon.Flags;
        }

        /// <summary>Reads the flags written by <see cref="GetObjectData"/>.</summary>
        protected ObjectLexem(BinaryReader reader)
        {
            Flags = reader.ReadString();
        }

        public ListLexem Arguments { get; }
        public string Flags { get; set; }
        public abstract string ProcessName { get; }
        public virtual string DisplayName => ProcessName;

        protected virtual object Clone() => MemberwiseClone();
        object ICloneable.Clone() => Clone();

        /// <summary>Runs the lexem's process for the visitor with the parameters.</summary>
        protected virtual object ExecuteGetGroupIds(object visitor, Hashtable param) => null;

        /// <summary>Reads the lexem from its stored form.</summary>
        public virtual void ReadFrom(TargetData targetData)
        {
            TargetDataLoadFlags(this, targetData);
        }

        protected static void TargetDataLoadFlags(ObjectLexem lexem, TargetData targetData)
        {
            lexem.Flags = targetData.Data.GetAttribute("flags");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("flags", Flags ?? "");
        }

        protected static BinaryReader GetInfo(SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryWriter(stream).Write(info.GetString("flags"));
            stream.Position = 0;
            return new BinaryReader(stream);
        }
    }

    public static class LexemRegistry
    {
        public static Dictionary<string, Type> Types { get; } = new Dictionary<string, Type>();

        public static void Register(string name, Type type)
        {
            Types[name] = type;
        }
    }

    /// <summary>Access to the records in expressions.</summary>
    public class Expression
    {
        public static readonly Expression V = new Expression();

        public string GetApartment(DataRecord record) => record.DataName;
    }
}

namespace VCLib.Globals
{
    using System.Collections.Concurrent;

    /// <summary>Stored forms of lexems read so far, by name.</summary>
    public static class GlobalCachedData
    {
        public static ConcurrentDictionary<string, XmlElement> Items { get; } = new ConcurrentDictionary<string, XmlElement>();

        public static void AddCachedData(XmlElement data)
        {
            Items[data.GetAttribute("name")] = data;
        }
    }
}

namespace GEst.Common
{
    /// <summary>Checks of stored data.</summary>
    public static class Validate
    {
        /// <summary>The element must be a &lt;tag name="name"&gt;; else the data are not a stored <paramref name="kind"/>.</summary>
        public static void CheckType(XmlElement data, string tag, string name, string kind)
        {
            if (data.Name != tag || data.GetAttribute("name") != name)
                throw new InvalidDataException("Данные не являются " + kind + " " + name + ": <" + data.Name + " name=\"" + data.GetAttribute("name") + "\">");
        }
    }
}

namespace Expressions
{
    /// <summary>An expression that gives an object: a path of field names through links from a record ("A.B.C").</summary>
    public class ObjectExpression
    {
        public ObjectExpression(string text)
        {
            Text = text;
            Path = new FieldPath(text.Split('.').Select(s => new FieldKey(s.Trim())).ToArray());
        }

        public string Text { get; }
        public FieldPath Path { get; }

        public static ObjectExpression Parse(string text) => new ObjectExpression(text);
        public override string ToString() => Text;
    }
}
