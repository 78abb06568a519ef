using Microsoft.AspNetCore.Mvc;
using ZENDEVIA.Server.Implements.Lib;
using VCLib.Common;
// using VCLib.Entities.Attributes; // no such namespace: nothing of it is used here
using VCLib.Expressions;

namespace ZENDEVIA.Server.API.Controllers
{
    [Route("api/info/[action]")]
    [ApiController]
    public class InfoController : ControllerBase
    {
        [ActionName("region")]
        public IActionResult GetRegion()
        {
            return Ok(Implements.Lib.Region.GetRegionCode()); // Region alone is 007's ZENDEVIA.Region
        }
    }
}
