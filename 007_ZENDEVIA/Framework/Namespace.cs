namespace ZENDEVIA.Entities
{
    /// <summary>
    /// The namespace the server's files import for the ZENDEVIA entities (the name of this assembly). The classes stand
    /// in the namespaces of their files and are registered by EntityMappingRegistry; a namespace without a type cannot be
    /// imported, so this class makes it exist.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
