using System.Xml;

namespace VCLib.XML
{
    // IxbeVel.Server.Configuration's spelling of the configuration readers of VCLib.Library.
    public static class XmlReader
    {
        public static void CheckKey(XmlNode section, string name, ref bool value, string attribute) => Library.ReadBool(section, name, ref value, attribute);
        public static void CheckKeyValueInt(XmlNode section, string name, ref int value) => Library.ReadInt(section, name, ref value);
    }
}
