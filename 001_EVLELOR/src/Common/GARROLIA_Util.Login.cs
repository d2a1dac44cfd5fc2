using System.Collections.Generic;
using System.Linq;

namespace EVLELOR.Common
{
    public static partial class GARROLIA_Util
    {
        /// <summary>Alias names (P_INFO_ALIAS PROP2) by GID, as LoadAliases last read them.</summary>
        public static Dictionary<int, string> Aliases = new Dictionary<int, string>();

        /// <summary>Reads the alias names of every system into Aliases.</summary>
        public static void LoadAliases()
        {
            Aliases = DAL.P_INFO_ALIAS_GETALL()
                .Where(a => !string.IsNullOrEmpty(a.PROP2))
                .GroupBy(a => a.GID)
                .ToDictionary(g => g.Key, g => g.First().PROP2);
        }
    }
}
