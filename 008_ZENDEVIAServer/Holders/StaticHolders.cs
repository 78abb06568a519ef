namespace Holders
{
    public static partial class StaticHolder045
    {
        public static bool AreEqual(string a, string b) => string.Equals(a, b);
    }
}
