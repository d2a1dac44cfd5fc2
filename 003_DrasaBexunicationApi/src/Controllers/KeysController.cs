/*
 * Maps GET and POST on the Keys route to IDataManager: GET returns the keys it reports, and POST
 * passes the posted KeyData list to UpdateKeys and answers 200 OK once that call returns.
 */
using DrasaBexunicationApi.Model;

using Microsoft.AspNetCore.Mvc;
using Serilog;

using System.Collections.Generic;

namespace DrasaBexunicationApi.Controllers;

[ApiController]
[Route("[controller]")]
public class KeysController : ControllerBase
{
    private readonly ILogger _logger;
    private readonly IDataManager dataManager;

    public KeysController(ILogger logger, IDataManager dataManager)
    {
        _logger = logger;
        this.dataManager = dataManager;
    }

    [HttpGet]
    public IEnumerable<KeyData> Get()
    {
        return dataManager.GetKeys();
    }

    [HttpPost]
    public ActionResult Post([FromBody] List<KeyData> keys)
    {
        dataManager.UpdateKeys(keys);
        return Ok();
    }
}
