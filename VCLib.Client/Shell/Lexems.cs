using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using VCLib.Client;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Common
{
    /// <summary>The parameters of a function lexem: lexems, or constant values.</summary>
    [Serializable]
    public class LexemList : List<object>
    {
        /// <summary>
        /// The parameters are one list: a nested function lexem, or a constant value.
        /// </summary>
        public LexemList() { }
        public LexemList(IEnumerable<object> items) : base(items) { }
    }

    /// <summary>A function of the expressions: its name and class.</summary>
    public class FunctionDescriptor
    {
        public string Name { get; set; }
        public Type Type { get; set; }
    }

    /// <summary>What the value type of a lexem is asked in.</summary>
    public class TypeContext
    {
    }

    /// <summary>Writes lexems in their stored form (XML elements, prefix "lx").</summary>
    public class LexemVisitor
    {
        public LexemVisitor(XmlWriter writer)
        {
            Writer = writer;
        }

        public XmlWriter Writer { get; }
    }

    /// <summary>A function of the expressions (e.g. WebAlias(app, entity)): its parameters (lexems or constants) and <see cref="Evaluate"/>.</summary>
    [Serializable]
    public abstract class FunctionLexem : Lexem, ISerializable, ICloneable
    {
        /// <summary>
        /// A new function starts with an empty parameter list; subclasses fill it.
        /// </summary>
        protected FunctionLexem() : this(new LexemList()) { }
        /// <summary>Reads the parameters written (binary) by <see cref="GetObjectData"/>.</summary>
        protected FunctionLexem(BinaryReader reader) : this((LexemList)new BinaryFormatter { Binder = new LexemBinder() }.Deserialize(reader.BaseStream)) { }
        protected FunctionLexem(LexemList parameters)
        {
            Parameters = parameters;
        }
        /// <summary>
        /// The list is copied, so adding or removing parameters of the clone leaves the etalon's
        /// list as it was. The parameter objects themselves are the same instances in both.
        /// </summary>
        protected FunctionLexem(FunctionLexem etalon) : this(new LexemList(etalon.Parameters)) { }

        public LexemList Parameters { get; }

        public abstract string Name();
        public virtual string DisplayName() => Name();
        /// <summary>
        /// The value type is Object unless a function says otherwise.
        /// </summary>
        public virtual DataType GetDataType(TypeContext typeContext) => DataType.Object;
        protected abstract object Clone();
        object ICloneable.Clone() => Clone();

        /// <summary>The function's value for the context (a record) and the parameters of the expression.</summary>
        protected abstract object Evaluate(object context, Hashtable parameters);

        /// <summary>Writes the parameters: a function as its element, a constant as &lt;lx:Value&gt;.</summary>
        public virtual void Accept(LexemVisitor visitor)
        {
            foreach (object p in Parameters)
            {
                // A nested function writes its own element, and its own parameters, recursively.
                if (p is FunctionLexem f)
                    f.Accept(visitor);
                else
                    visitor.Writer.WriteElementString("lx", "Value", "lexem", Convert.ToString(ToValue(p), CultureInfo.InvariantCulture));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the parameter list is stored. The function itself is known by its type.
            info.AddValue("Parameters", Parameters);
        }

        /// <summary>The value of a parameter: a function's value, else the parameter itself.</summary>
        public static object EvaluateParameter(object parameter, object context, Hashtable parameters) => parameter is FunctionLexem f ? f.Evaluate(context, parameters) : parameter;

        /// <summary>The value of a constant lexem (a Guid's), else the value itself.</summary>
        public static object ToValue(object value) => value is LValueGUID g ? g.Value : value;

        /// <summary>A list lexem as the list of its values, else <see cref="ToValue"/>.</summary>
        public static object Unwrap(object value) => value is ListLexem list ? list.Items.Select(ToValue).ToList() : ToValue(value);

        /// <summary>The entity of the system (VCLib.ENTITIES) numbered id, in the order of the names.</summary>
        public static DataRecord FindEntity(int id) => new CommandEntity("VCLib.ENTITIES").GetEntities().OrderBy(r => (string)r["Name"].Value, StringComparer.Ordinal).ElementAt(id);

        /// <summary>Binds only the types of stored parameters: lexems, the list, and simple constant values.</summary>
        private sealed class LexemBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // This is null when the type cannot be found, and then falls to the throw below.
                Type t = Type.GetType(typeName + ", " + assemblyName);
                // Accepted types are the parameter list, any lexem type (so nested functions of
                // any kind), primitives, enums and the listed simple values. DBNull stands for an
                // empty database value.
                if (t != null && (t == typeof(LexemList) || typeof(Lexem).IsAssignableFrom(t) || t.IsPrimitive || t.IsEnum
                    || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan)
                    || t == typeof(Guid) || t == typeof(DBNull)))
                    return t;
                // Any other type stops the whole read, so a stored parameter list never yields an
                // object of another type.
                throw new SerializationException("Type not allowed in a lexem: " + typeName);
            }
        }
    }
}
