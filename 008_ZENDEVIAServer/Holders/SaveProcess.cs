using System.Threading.Tasks;
using DaData;
using DaData.Models.Additional.Requests;
using DaData.Models.Additional.Responses;
using VCLib.Entities;
using VCLib.Server;

namespace Holders
{
    // the organisation lookup of SaveProcess (DaData) and its item filters

    public static partial class SelfHolder068
    {
        public static OrganizationRequest CreateQuery(string key) => new OrganizationRequest(key);
    }

    public static partial class SelfHolder007
    {
        /// <summary>
        /// An item passes only when a check with a fresh SettingEntity reports zero errors.
        /// </summary>
        public static bool Check(DataRecord item) => item.Check(new SettingEntity()).ErrorCount == 0;
    }
}
