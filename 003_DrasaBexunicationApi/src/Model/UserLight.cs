/*
 * Minimal user reference inside a TimeZone: just an external id and an action.
 */
namespace DrasaBexunicationApi.Model;

public class UserLight
{
    public string ExtId { get; set; }
    public ImportAction Action { get; set; }
}
