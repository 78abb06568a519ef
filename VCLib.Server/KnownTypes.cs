using System;
using System.Collections.Generic;

namespace ExpressionTypes
{
    /// <summary>The expression types known by name (the names their stored and serialized forms carry).</summary>
    public static class KnownTypes
    {
        public static Dictionary<string, Type> Types { get; } = new Dictionary<string, Type>();

        public static void Register<T>(string name) => Types[name] = typeof(T);
    }
}
