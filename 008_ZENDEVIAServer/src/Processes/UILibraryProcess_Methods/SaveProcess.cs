using System.Collections.Generic;
using System.Threading.Tasks;
using OrganizationRequest = DaData.Models.Additional.Requests.OrganizationRequest;

namespace Processes.Save
{
    partial class SaveProcess : ProcessFramework.ProcessHandlerBase
    {
        public override List<Entries.ProcessDescriptor> GetProcesses()
        {
            List<Entries.ProcessDescriptor> processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("Save", null));
            return processes;
        }

        private sealed class OrganizationFetcher
        {
            public OrganizationRequest request;
            public DaData.ApiClient apiClient;

            internal async Task<DaData.Models.Additional.Responses.OrganizationResponse> GetOrganizationAsync()
            {
                return await Holders.SlotHolder101.FindOrganizationAsync(apiClient, Holders.SelfHolder068.CreateQuery(Holders.StaticHolder113.GetKey(request)), null, null);
            }
        }

        private sealed class ProcessFilters
        {
            internal bool IsNotExcluded(ProcessItem item)
            {
                return !(bool)Holders.StaticHolder111.GetFieldValue(item, ItemFields.Excluded);
            }

            internal string FormatPair(string prefix, ProcessItem item)
            {
                return Holders.SlotHolder079.Format("{0};{1}", prefix, Holders.SlotHolder051.Evaluate(item, new ParameterSet(new QueryNode[] { ItemFields.Code, ItemFields.Name })));
            }

            internal bool IsValid(ProcessItem item)
            {
                return Holders.SelfHolder007.Check(item);
            }

            internal bool IsPresent(ProcessItem item)
            {
                return Holders.SelfHolder007.Check(item);
            }
        }
    }
}
