/*
 * Named access level with an external id, listing the cards and keys it covers; a payload that
 * omits those lists leaves them empty rather than null.
 */
using DrasaBexunicationApi.Model;

using System.Collections.Generic;

namespace DrasaBexunicationApi.Model;

public sealed class AccessLevel
{
    public string Name { get; set; }
    public string ExtId { get; set; }
    public List<Card> Cards { get; set; } = new List<Card>();
    public List<Key> Keys { get; set; } = new List<Key>();
    public ImportAction Action { get; set; }
}
