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

    public static partial class StaticHolder113
    {
        public static string GetKey(OrganizationRequest request) => request.Query;
    }

    public static partial class SlotHolder051
    {
        public static object Evaluate(DataRecord item, ParameterSet path) => QueryExecutor.Value(item, path);
    }

    public static partial class SlotHolder079
    {
        public static string Format(string format, object a, object b) => string.Format(format, a, b);
    }

    public static partial class SelfHolder007
    {
        public static bool Check(DataRecord item) => item.Check(new SettingEntity()).ErrorCount == 0;
    }
}
