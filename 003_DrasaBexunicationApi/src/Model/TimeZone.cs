/*
 * Weekly schedule with an external id and a name, one interval per weekday, the keys and users it
 * applies to, and the action to take.
 */
using System.Collections.Generic;

namespace DrasaBexunicationApi.Model
{
    public class TimeZone
    {
        public string ExtId { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Each weekday starts as a TimeInterval with zero Start and End, so a weekday omitted from
        /// a payload is not null.
        /// </summary>
        public TimeInterval Monday { get; set; } = new();
        public TimeInterval Tuesday { get; set; } = new();
        public TimeInterval Wednesday { get; set; } = new();
        public TimeInterval Thursday { get; set; } = new();
        public TimeInterval Friday { get; set; } = new();
        public TimeInterval Saturday { get; set; } = new();
        public TimeInterval Sunday { get; set; } = new();
        public List<Key> Keys { get; set; } = new();
        public List<UserLight> Users { get; set; } = new();
        public ImportAction Action { get; set; }
    }
}
