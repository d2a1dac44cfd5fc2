/*
 * Start and end times of day for one weekday in a TimeZone.
 */
using System;

namespace DrasaBexunicationApi.Model
{
    public sealed class TimeInterval
    {
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }
}
