/*
 * Data-access contract shared by the controllers: reading and updating keys, a connection check,
 * and for users, access levels and time zones a sync method plus a delete-all method.
 */
using DrasaBexunicationApi.Model;

using System;
using System.Collections.Generic;

namespace DrasaBexunicationApi;

public interface IDataManager
{
    IEnumerable<KeyData> GetKeys();
    void TestConnect();
    void UpdateKeys(IEnumerable<KeyData> keysForUpdate);
    void SyncUsers(List<User> users);
    void DeleteAllUsers();
    void SyncAccessLevels(List<AccessLevel> accessLevels);
    void DeleteAllAccessLevels();
    void SyncTimeZones(List<Model.TimeZone> timeZones);
    void DeleteAllTimeZones();
}
