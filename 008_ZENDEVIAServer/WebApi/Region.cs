using VCLib.SDProcessing;

namespace ZENDEVIA.Server.Implements.Lib
{
    /// <summary>The region the server works for.</summary>
    public static class Region
    {
        /// <summary>The region's code (configuration key "RegionCode").</summary>
        public static string GetRegionCode() => DataXmlProcessor.RegionCode;
    }
}
