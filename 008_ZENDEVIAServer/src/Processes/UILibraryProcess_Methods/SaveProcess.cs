/*
 * Registers the "Save" process and declares two private helpers for the rest of the partial class.
 * OrganizationFetcher needs its request and apiClient fields set before GetOrganizationAsync
 * builds a query from request.Query and asks the DaData client for the organization.
 * ProcessFilters holds item predicates and a formatter.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VCLib.Server;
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
                return await apiClient.FindOrganizationAsync(Holders.SelfHolder068.CreateQuery(request.Query), null, null);
            }
        }

        private sealed class ProcessFilters
        {
            internal bool IsNotExcluded(ProcessItem item)
            {
                // The Excluded value is unboxed straight to bool, so it must be present and
                // boolean.
                return !(bool)QueryExecutor.Value(item, ItemFields.Excluded);
            }

            internal string FormatPair(string prefix, ProcessItem item)
            {
                // Joins the prefix and the combined Code/Name value with a semicolon; for example,
                // prefix "X" gives "X;" followed by that value.
                return string.Format("{0};{1}", prefix, QueryExecutor.Value(item, new ParameterSet(new QueryNode[] { ItemFields.Code, ItemFields.Name })));
            }

            internal bool IsValid(ProcessItem item)
            {
                return Holders.SelfHolder007.Check(item);
            }

            internal bool IsPresent(ProcessItem item)
            {
                // Runs the same check as IsValid.
                return Holders.SelfHolder007.Check(item);
            }
        }
    }
}
