/*
 * Exposes GET common/data, where the [controller] token resolves to Data. It serializes
 * Data.GetCurrentInfo with System.Text.Json and returns it as application/json text.
 */
using Microsoft.AspNetCore.Mvc;
using System.IO.Compression;
using System.Text.Json;

namespace BRABELOR.Controllers
{
    [ApiController]
    [Route("common/[controller]")]
    [Produces("application/json")]
    public class DataController : ControllerBase
    {
        [HttpGet(Name = "GetData")]
        public IActionResult Get()
        {
            return Content(JsonSerializer.Serialize(Data.GetCurrentInfo()), "application/json");
        }
    }
}
