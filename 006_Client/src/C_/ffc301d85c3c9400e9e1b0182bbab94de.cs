using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using GEst.Common;
using Drawing = System.Drawing;
using VCLib.Common;
using App.Shared;
namespace WebAlias { using ParameterItem = System.Object;
	[Serializable]
	public class WebAliasEntity : FunctionLexem {
		public static FunctionDescriptor Instance;

		public override string Name() { return "WebAlias"; }
		static WebAliasEntity() { SingletonHolder1714.RegisterFunction("WebAlias", SingletonHolder102.GetTypeFromHandle(typeof(WebAliasEntity).TypeHandle)); }
		public WebAliasEntity() {
		}
		protected WebAliasEntity(SerializationInfo info, StreamingContext context) : this(SingletonHolder059.ReadSerialized(info, context)) {
		}
		public WebAliasEntity(BinaryReader reader) : base(reader) { }
		public WebAliasEntity(LexemList lexemList) : base(lexemList) {
			if (!(SingletonHolder174.GetCount(lexemList) == 2)) { 
        throw new ArgumentException("Количество параметров должно быть 2."); 
			}
		}
		public WebAliasEntity(WebAliasEntity etalon) : base(etalon) { }

		protected override object Clone() { return new WebAliasEntity(this); }
		protected override object Evaluate(object context, Hashtable parameters) {
			object webApp = SingletonHolder1313.ToValue(SingletonHolder1584.EvaluateParameter(SingletonHolder1073.GetFirstParameter(this), context, parameters));
			object entities = SingletonHolder0102.Unwrap(SingletonHolder1584.EvaluateParameter(SingletonHolder1073.GetSecondParameter(this), context, parameters));
			if (entities is int) { int id = (int)(entities); 
				entities = SingletonHolder0062.GetValue(SingletonHolder0334.FindRecord(id));
			}
			if (entities is LexemRecord record) { entities = SingletonHolder0554.GetRecordValue(record); }

      Process request = new Process("GetWebAlias");
			SingletonHolder1592.AddParameter(request, "WebApp", webApp);
			SingletonHolder018.AddListParameter(request, "Entities", SingletonHolder1313.ToValue(entities));

			return SingletonHolder1564.GetResult(SingletonHolder0173.ExecuteProcess(request), request);
		}
		public override void Accept(LexemVisitor visitor) {
			SingletonHolder0934.WriteStartElement(SingletonHolder0154.GetWriter(visitor), "lx", "WebAlias", "lexem");
			base.Accept(visitor);
			SingletonHolder0043.WriteEndElement(SingletonHolder0154.GetWriter(visitor));
		}
		public override string DisplayName() { return "Веб сущность"; }
		public override DataType GetDataType(TypeContext typeContext) { return DataType.String; }

		public ParameterItem FirstOperand() { return SingletonHolder1474.GetItem(SingletonHolder1153.GetParameters(this), 0); }
		public ParameterItem SecondOperand() { return SingletonHolder1474.GetItem(SingletonHolder1153.GetParameters(this), 1); }
	}
}
