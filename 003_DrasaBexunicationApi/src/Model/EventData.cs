/*
 * One log event row returned by both EventManager queries; each property name matches a column
 * alias in their SQL, and ExecuteQuery fills members by those names. The nullable fields take null
 * when the joined row is missing.
 */
using System;

namespace DrasaBexunicationApi.Model
{
    public class EventData
    {
        public long Id { get; set; }
        public string EventType { get; set; }
        public DateTime Date { get; set; }
        public int Position { get; set; }
        public int? KeyNumber { get; set; }
        public int? EmpPin { get; set; }
        public string Description { get; set; }
        public string Card { get; set; }
        public int? Owner { get; set; }
        public bool IsUnknownOwner { get; set; }
        public string RusResource { get; set; }
    }
}
