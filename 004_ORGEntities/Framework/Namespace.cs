namespace ORG.Entities
{
    /// <summary>Makes the namespace other parts import for the ORG entities exist (a namespace without a type cannot be imported).</summary>
    public static class NamespaceDoc
    {
    }
}
