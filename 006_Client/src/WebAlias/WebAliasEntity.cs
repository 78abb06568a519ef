/*
 * Defines a two-parameter expression function, registered as "WebAlias", that asks the server for
 * a web alias. Evaluate reduces the first parameter to a web application value and the second to
 * an entity name. It then sends both in a "GetWebAlias" process and returns the server's value,
 * declared as a string. The static constructor registers the type with the lexem registry, and
 * Accept wraps the base XML in a "WebAlias" element.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
using App.Shared;
using VCLib.Expressions;
namespace WebAlias { using ParameterItem = System.Object;
	[Serializable]
	public class WebAliasEntity : FunctionLexem {
		public static FunctionDescriptor Instance;

		public override string Name() { return "WebAlias"; }
		static WebAliasEntity() { LexemRegistry.Register("WebAlias", typeof(WebAliasEntity)); }
		public WebAliasEntity() {
		}
		protected WebAliasEntity(SerializationInfo info, StreamingContext context) : this(SingletonHolder059.ReadSerialized(info, context)) {
		}
		public WebAliasEntity(BinaryReader reader) : base(reader) { }
		public WebAliasEntity(LexemList lexemList) : base(lexemList) {
			// Building from a lexem list rejects any parameter count other than two.
			if (!(lexemList.Count == 2)) { 
        throw new ArgumentException("Количество параметров должно быть 2."); 
			}
		}
		public WebAliasEntity(WebAliasEntity etalon) : base(etalon) { }

		protected override object Clone() { return new WebAliasEntity(this); }
		protected override object Evaluate(object context, Hashtable parameters) {
			object webApp = FunctionLexem.ToValue(FunctionLexem.EvaluateParameter(this.Parameters[0], context, parameters));
			object entities = FunctionLexem.Unwrap(FunctionLexem.EvaluateParameter(this.Parameters[1], context, parameters));
			// An integer second parameter is taken as an entity id and replaced by that entity's
			// Name value.
			if (entities is int) { int id = (int)(entities); 
				entities = FunctionLexem.FindEntity(id)["Name"].Value;
			}
			// A record yields its name, so ids, records and plain values all reach the server as
			// names.
			if (entities is LexemRecord record) { entities = record.Name.Value; }

      Process request = new Process("GetWebAlias");
			request.AddParameter("WebApp", webApp);
			SingletonHolder018.AddListParameter(request, "Entities", FunctionLexem.ToValue(entities));

			return ServerChannel.Current.Run(request).Value;
		}
		public override void Accept(LexemVisitor visitor) {
			visitor.Writer.WriteStartElement("lx", "WebAlias", "lexem");
			base.Accept(visitor);
			visitor.Writer.WriteEndElement();
		}
		public override string DisplayName() { return "Веб сущность"; }
		public override DataType GetDataType(TypeContext typeContext) { return DataType.String; }

		public ParameterItem FirstOperand() { return this.Parameters[0]; }
		public ParameterItem SecondOperand() { return this.Parameters[1]; }
	}
}
