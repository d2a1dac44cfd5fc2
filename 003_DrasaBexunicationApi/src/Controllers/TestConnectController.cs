/*
 * A single GET endpoint logs a debug line and calls IDataManager.TestConnect; a 200 reply means
 * that call returned, while an exception from it ends the request without the Ok result.
 */
using Microsoft.AspNetCore.Mvc;
using Serilog;

namespace DrasaBexunicationApi.Controllers;

[ApiController]
[Route("[controller]")]
public class TestConnectController : ControllerBase
{
    private readonly ILogger _logger;
    private readonly IDataManager dataManager;

    public TestConnectController(ILogger logger, IDataManager dataManager)
    {
        _logger = logger;
        this.dataManager = dataManager;
    }

    [HttpGet(Name = "TestConnect")]
    public ActionResult Get()
    {
        _logger.Debug("TestConnect");
        dataManager.TestConnect();
        return Ok();
    }
}
