// A stand-in for the DaData API client: the organisation lookup by INN or OGRN, answered from organizations.json
// (organisations in DaData's "party" form) instead of the DaData web service.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DaData.Models.Additional.Requests;
using DaData.Models.Additional.Responses;
using Newtonsoft.Json;

namespace DaData
{
    public class ApiClient
    {
        /// <param name="token">the API key (the stand-in takes any)</param>
        /// <param name="url">where the organisations are: here the path of the data file</param>
        public ApiClient(string token, string url)
        {
            Url = url;
        }

        public string Url { get; }

        /// <summary>The organisations whose INN or OGRN is the query's (the type and branch type are not asked for).</summary>
        public Task<OrganizationResponse> FindOrganizationAsync(OrganizationRequest request, string type, string branchType)
        {
            List<OrganizationSuggestion> all = JsonConvert.DeserializeObject<List<OrganizationSuggestion>>(File.ReadAllText(Url));
            return Task.FromResult(new OrganizationResponse
            {
                Suggestions = all.Where(s => s.Data.Inn == request.Query || s.Data.Ogrn == request.Query).ToList()
            });
        }
    }
}

namespace DaData.Models.Additional.Requests
{
    /// <summary>A lookup of an organisation by its INN or OGRN.</summary>
    public class OrganizationRequest
    {
        public OrganizationRequest(string query)
        {
            Query = query;
        }

        public string Query { get; }
    }
}

namespace DaData.Models.Additional.Responses
{
    public class OrganizationResponse
    {
        [JsonProperty("suggestions")]
        public List<OrganizationSuggestion> Suggestions { get; set; }
    }

    public class OrganizationSuggestion
    {
        [JsonProperty("data")]
        public OrganizationData Data { get; set; }
    }

    public class OrganizationData
    {
        [JsonProperty("inn")]
        public string Inn { get; set; }

        [JsonProperty("ogrn")]
        public string Ogrn { get; set; }

        [JsonProperty("name")]
        public OrganizationName Name { get; set; }
    }

    public class OrganizationName
    {
        [JsonProperty("full_with_opf")]
        public string FullWithOpf { get; set; }

        [JsonProperty("short_with_opf")]
        public string ShortWithOpf { get; set; }
    }
}
