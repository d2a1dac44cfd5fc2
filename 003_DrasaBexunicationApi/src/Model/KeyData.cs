/*
 * Key record as read through GetKeys and posted to UpdateKeys, holding an id, a name, a position
 * and state flags.
 */
namespace DrasaBexunicationApi.Model
{
    public sealed class KeyData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsFixed { get; set; }
        public bool FixedKeyError { get; set; }
        public int Position { get; set; }
        public bool State { get; set; }
    }
}
