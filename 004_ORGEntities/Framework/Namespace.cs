namespace ORG.Entities
{
    /// <summary>Makes the namespace other parts import for the ORG entities exist (a namespace without a type cannot be imported).</summary>
    public static class NamespaceDoc
    {
    }
}

// Hash-named namespaces that Actor.cs and ActorAddress.cs import: what the files take from them (the runtime's
// types) comes through the project's aliases, so they are declared empty.
namespace f10c9374d9609407cb2b835015c429927 { }
namespace f4a6726fac67f45d7aeebe00e73cc7d71 { }
namespace f657e4e2fa99b4b0e8b7b9d872920885f { }
namespace f8360565156dc45148abf028e3a4cec33 { }
namespace f987eaa9b4803419b8586d83c4521d1fa { }
namespace fa500b36cbd594db6abde093fc7eb95c1 { }
namespace fa8a236b5b20341f3bd0a71d4e9bd3307 { }
