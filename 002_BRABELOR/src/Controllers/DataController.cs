/*
 * Serves the shared snapshot as JSON through one read-only GET endpoint.
 */
using Microsoft.AspNetCore.Mvc;
using Google.Apis.Sheets.v4;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Newtonsoft.Json;

namespace BRABELOR.Controllers;

[ApiController]
[Route("common/[controller]")]
[Produces("application/json")]
public class DataController : ControllerBase
{
    [HttpGet(Name = "GetData")]
    public IActionResult Get()
    {
        return Ok(Data.GetCurrentInfo());
    }
}
