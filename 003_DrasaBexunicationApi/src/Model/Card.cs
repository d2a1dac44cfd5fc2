/*
 * Card in a sync payload: its code and external id, two pairs of numeric ids, and the action to
 * apply to it.
 */
using DrasaBexunicationApi.Model;

namespace DrasaBexunicationApi.Model;

public sealed class Card
{
    public string Code { get; set; }
    public string ExtId { get; set; }
    public int GID_CID { get; set; }
    public int CID { get; set; }
    public int GID_OID { get; set; }
    public int OID { get; set; }
    public ImportAction Action { get; set; }
}
