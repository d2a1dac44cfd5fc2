using System;
using System.Linq;

namespace EVLELOR.Common
{
    public static partial class GARROLIA_Util
    {
        /// <summary>The right groups the system ships with (seeded in 90_seed.sql), which the terminal does not let be changed or deleted.</summary>
        private static readonly string[] FactoryRightGroups = { "WEB_ADMIN", "TERMINAL_ADMIN" };

        public static bool IsFactoryRightGroup(string GroupName)
        {
            return FactoryRightGroups.Any(g => String.Equals(g, GroupName?.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
