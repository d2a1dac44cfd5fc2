/*
 * Contract that EventsController uses: drain the buffered realtime events, page through archived
 * events, and read the version string.
 */
using DrasaBexunicationApi.Model;

using System;
using System.Collections.Generic;

namespace DrasaBexunicationApi.Services.Interfaces;

public interface IEventManager
{
    List<EventData> GetRealtimeEvents();
    List<EventData> LoadArchiveEvents(DateTime lastDateTime, int page, int count);
    public string Version { get; }
}
