using System.Configuration;
using System.IO;
using System.Linq;
using App.OrganizationNames;
using VCLib.Entities;
using VCLib.SDProcessing;
using OrganizationRequest = DaData.Models.Additional.Requests.OrganizationRequest;

namespace Processes.Save
{
    partial class SaveProcess
    {
        /// <summary>
        /// The save of an organisation without a name: the organisation is looked up in DaData by its codes (INN or OGRN),
        /// the first one found gives its full and short names, kept among its names as the actual one.
        /// </summary>
        public override void Execute(ProcessStatus status, Process process, ProcessOutput output)
        {
            if (status != ProcessStatus.Starting || !(process.Value is App.Organizations.Organization organization)
                || !string.IsNullOrEmpty(organization.ActualOrganizationName?.NameFull.Value as string))
                return;
            DaData.ApiClient client = new DaData.ApiClient(DataXmlProcessor.DadataApiKey, Path.Combine(System.AppContext.BaseDirectory, ConfigurationManager.AppSettings["DaDataUrl"]));
            foreach (DataRecord code in organization.ActorCodes)
            {
                OrganizationFetcher fetcher = new OrganizationFetcher { request = new OrganizationRequest(code["Code"].Value as string), apiClient = client };
                DaData.Models.Additional.Responses.OrganizationSuggestion found = fetcher.GetOrganizationAsync().GetAwaiter().GetResult().Suggestions.FirstOrDefault();
                if (found == null)
                    continue;
                OrganizationName name = new OrganizationName();
                name.NameFull.Value = found.Data.Name.FullWithOpf;
                name.NameShort.Value = found.Data.Name.ShortWithOpf;
                name.SetActor(organization);
                organization.OrganizationNames.Add(name);
                organization.ActualOrganizationName = name;
                return;
            }
        }
    }
}
