// Namespaces the form files import although nothing of them is used there.
namespace VCLib.Exceptions { }
namespace VCLib.Expressions.Client { }
namespace MELSAREL.Entities { }

// The ORG client modules that OrganizationModule registers by name (dictionaries, organizations); they have no
// members.
namespace App.Plugins.Primary
{
    public class PrimaryPlugin { }
}

namespace App.Plugins.Secondary
{
    public class SecondaryPlugin { }
}
