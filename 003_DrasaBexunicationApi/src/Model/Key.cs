/*
 * Key reference in sync payloads: an external id, two numeric ids and the action to apply.
 */
using DrasaBexunicationApi.Model;

namespace DrasaBexunicationApi.Model;

public sealed class Key
{
    public string ExtId { get; set; }
    public int GID { get; set; }
    public int RID { get; set; }
    public ImportAction Action { get; set; }
}
