// Namespaces the files import although nothing of them is used there.
namespace ZENDEVIA.Entities { }
namespace IxbeVel.Client { }
namespace org.Client.FormHolders { }
namespace org.Entities { }
namespace GEst.Common { }
namespace Columns { }
namespace DataTypes { }
namespace Bindings { }
namespace ORG.Client.GEstUI { }
namespace ZENDEVIA.Client.Schema { }
namespace VCLib.Client.Windows { }
namespace VCLib.Common.Winforms { }
namespace VCLib.Client.Forms { }
namespace org.Common { }
