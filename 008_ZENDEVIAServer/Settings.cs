namespace ZENDEVIA.PMU2
{
    /// <summary>The PMU data loading of the server.</summary>
    public static class PMU2Server
    {
        /// <summary>The account the PMU data is loaded under (configuration key "Account2LoadPMUData").</summary>
        public static string Account2LoadPMUData { get; set; }
    }
}

namespace VCLib.SDProcessing
{
    /// <summary>The settings of the reference data lookups (configuration keys "DadataApiKey", "RegionCode").</summary>
    public static class DataXmlProcessor
    {
        public static string DadataApiKey { get; set; }
        public static string RegionCode { get; set; }
    }
}
