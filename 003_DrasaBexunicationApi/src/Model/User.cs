/*
 * Person in a user sync payload: name parts, contact details, external id, one card, the keys they
 * hold and the action to apply; Keys starts empty while Card stays null until set.
 */
using DrasaBexunicationApi.Model;

using System.Collections.Generic;

namespace DrasaBexunicationApi.Model;

public class User
{
    public string LastName { get; set; }
    public string FirstName { get; set; }
    public string MidName { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string ExtId { get; set; }
    public Card Card { get; set; }
    public List<Key> Keys { get; set; } = new List<Key>();
    public ImportAction Action { get; set; }
}
