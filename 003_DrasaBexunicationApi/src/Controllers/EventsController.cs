/*
 * Read-only HTTP front for IEventManager: clients read the version string, drain the realtime
 * events buffered by the manager's background poll, or page through the archived log by date.
 */
using DrasaBexunicationApi.Model;
using DrasaBexunicationApi.Services.Interfaces;

using Microsoft.AspNetCore.Mvc;

using System;
using System.Collections.Generic;

namespace DrasaBexunicationApi.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class EventsController : ControllerBase
    {
        private readonly IEventManager _eventManager;

        public EventsController(IEventManager eventManager)
        {
            _eventManager = eventManager;
        }

        [HttpGet("StartRealtime")]
        public IActionResult StartRealtime()
        {
            return Ok();
        }

        [HttpGet("GetVersion")]
        public string GetVersion()
        {
            return _eventManager.Version;
        }

        /// <summary>
        /// Each call empties the buffer, so events returned to one client are not returned to any
        /// later call.
        /// </summary>
        [HttpGet("GetRealtime")]
        public IEnumerable<EventData> GetRealtime()
        {
            return _eventManager.GetRealtimeEvents();
        }

        /// <summary>
        /// lastDateTime, page and count bind from the query string; page is 1-based, so page 2 with
        /// count 20 skips the 20 newest matching rows.
        /// </summary>
        [HttpGet("LoadArchiveEvents")]
        public IEnumerable<EventData> LoadArchiveEvents(DateTime lastDateTime, int page, int count)
        {
            return _eventManager.LoadArchiveEvents(lastDateTime, page, count);
        }
    }
}
