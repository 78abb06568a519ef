using Microsoft.AspNetCore.Mvc;
using ZENDEVIA.Server.Implements.Lib;
using VCLib.Common;
using VCLib.Entities.Attributes;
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
            return Ok(Region.GetRegionCode());
        }
    }
}
