/*
 * Exposes POST endpoints that pass bulk uploads of users, access levels and time zones to the
 * injected IDataManager, and others that ask it to delete all records of each kind. Each action
 * makes one call and returns 200 OK with no body once that call returns; what happens to the lists
 * and their ImportAction flags is decided inside the data manager.
 */
using DrasaBexunicationApi.Model;

using Microsoft.AspNetCore.Mvc;
using Serilog;

using System;
using System.Collections.Generic;

namespace DrasaBexunicationApi.Controllers;

[ApiController]
[Route("[controller]")]
public class DataSyncController : ControllerBase
{
    private readonly ILogger _logger;
    private readonly IDataManager dataManager;

    public DataSyncController(ILogger logger, IDataManager dataManager)
    {
        _logger = logger;
        this.dataManager = dataManager;
    }

    [HttpPost("UploadUsers")]
    public ActionResult UploadUsers([FromBody] List<User> users)
    {
        dataManager.SyncUsers(users);
        return Ok();
    }

    /// <summary>
    /// Clients reach this action by the DeleteAllUsers route, and it deletes users rather than
    /// uploading them, whatever the method name says.
    /// </summary>
    [HttpPost("DeleteAllUsers")]
    public ActionResult FullUploadUsers()
    {
        dataManager.DeleteAllUsers();

        return Ok();
    }

    [HttpPost("UploadAccessLevels")]
    public ActionResult UploadAccessLevels([FromBody] List<AccessLevel> accessLevels)
    {
        dataManager.SyncAccessLevels(accessLevels);
        return Ok();
    }

    [HttpPost("DeleteAllAccessLevels")]
    public ActionResult DeleteAllAccessLevels()
    {
        dataManager.DeleteAllAccessLevels();

        return Ok();
    }

    [HttpPost("UploadTimeZones")]
    public ActionResult UploadTimeZones([FromBody] List<DrasaBexunicationApi.Model.TimeZone> timeZones)
    {
        dataManager.SyncTimeZones(timeZones);
        return Ok();
    }

    [HttpPost("DeleteAllTimeZones")]
    public ActionResult DeleteAllTimeZones()
    {
        dataManager.DeleteAllTimeZones();
        return Ok();
    }
}
