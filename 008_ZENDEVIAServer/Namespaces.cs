// Namespaces the actualization holder imports, of which it takes nothing that stands elsewhere: a namespace must be
// declared to be imported, so they are declared empty.
namespace VCLib.Common.ExpressionEvaluation { }
namespace VCLib.Common.ObjectEntity.Filters { }
namespace ORG.Security.Server { }
namespace ORG.Common.ObjectEntity { }
