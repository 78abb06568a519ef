/*
 * Serves as a report module: fetching records passes the filter and value unchanged to
 * GetOrgByOmscode and returns its list as is, and component registration hands this instance to
 * Extenders.
 */
using VCLib.Common;
using org.Common;
using VCLib.Common.Collections;
using org.Client;
using org.Client.FormHolders;
using System.Collections.Generic;
using org.Entities;

namespace Organization
{
    public class OrganizationModule : ReportModuleBase
    {
        public static readonly ConfigKey CurrentOrganization = new ConfigKey("CURRENT_ORGANIZATION");

        protected override void RegisterComponents()
        {
            Extenders.RegisterFor(this);
        }

        /// <summary>
        /// Neither argument is checked or changed here, so empty or null values reach
        /// GetOrgByOmscode as given.
        /// </summary>
        public override List<ReportRecord> FetchRecords(string filter, string value)
        {
            List<ReportRecord> organization = GetOrgByOmscode(filter, value);
            return organization;
        }
    }
}
