/*
 * Per-item sync instruction; Default equals None, the value that unset Action properties hold.
 */
namespace DrasaBexunicationApi.Model
{
    public enum ImportAction
    {
        None,
        Add,
        Remove,
        Update,
        Default = None
    }
}
