using System;
using System.Linq;
using System.Net.Http;

using EVLELOR;

using Microsoft.AspNetCore.Mvc.Testing;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebApiTests
{
    /// <summary>
    /// The web API started in process through its own Program (appsettings.json; the connection string
    /// may be overridden with the environment variable ConnectionStrings__AKCSDBV10), against the database.
    /// </summary>
    public sealed class ApiFixture : IDisposable
    {
        public WebApplicationFactory<Program> Factory { get; } = new WebApplicationFactory<Program>();
        public HttpClient Client { get; }
        private readonly Lazy<GARROLIA_User> admin;
        public GARROLIA_User Admin => admin.Value;

        public ApiFixture()
        {
            Client = Factory.CreateClient();
            admin = new Lazy<GARROLIA_User>(() =>
            {
                // The first such request creates DataManager, which sets DAL.ConnectionString and DAL.SP_EncStr.
                Client.GetAsync("/TestConnect").Result.EnsureSuccessStatusCode();
                var a = GARROLIA_User.GetList(1, 1, null, null, "Administrator").First();
                return GARROLIA_User.GetUser(a.GID.Value, a.OID.Value);
            });
        }

        /// <summary>A new key resource in the database.</summary>
        public GARROLIA_Resource NewKey(string name)
        {
            var admin = Admin;
            var key = new GARROLIA_Resource { GID = DAL.SYSGID, RID = -1, TYPE = GARROLIA_Resource_Type.Key, NAME = name };
            key.Save(admin);
            return key;
        }

        public static string NewId() => new Random().Next(100000, 999999).ToString();

        public void Dispose()
        {
            Client.Dispose();
            Factory.Dispose();
        }
    }

    [CollectionDefinition("api")]
    public sealed class ApiCollection : ICollectionFixture<ApiFixture>
    {
    }
}
