/*
 * Owner record with two numeric ids and an external id.
 */
namespace DrasaBexunicationApi.Model
{
    public sealed class Owner
    {
        public int GID { get; set; }
        public int OID { get; set; }
        public string EXT_ID { get; set; }
    }
}
