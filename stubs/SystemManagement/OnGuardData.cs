// Stand-in for LENEL OnGuard's WMI provider (root\OnGuard): the instances of each class come from a
// JSON file { "Lnl_Cardholder": [ { "ID": 1, "Firstname": "..." }, ... ], "Lnl_Badge": [...], ... }.
// File: environment variable ONGUARD_DATA, else OnGuardData.json beside the program. Read on every query,
// so a change of the file is seen by the next import. WHERE takes comparisons (=, <>, <, >, <=, >=) of a
// property with a number or a 'quoted' string, joined by AND / OR (AND binds first, no parentheses).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace System.Management
{
    internal static class OnGuardData
    {
        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("ONGUARD_DATA");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnGuardData.json");
                return path;
            }
        }

        private static readonly Regex SelectRx = new Regex(@"^\s*SELECT\s+(?<cols>.+?)\s+FROM\s+(?<cls>\w+)(\s+WHERE\s+(?<where>.+))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CondRx = new Regex(@"^\s*(?<prop>\w+)\s*(?<op><>|<=|>=|=|<|>)\s*(?<val>'[^']*'|-?\d+)\s*$");

        public static List<ManagementObject> Select(string wql)
        {
            Match m = SelectRx.Match(wql);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            JObject data = JObject.Parse(File.ReadAllText(FilePath));
            JArray rows = data.Properties().FirstOrDefault(p => string.Equals(p.Name, m.Groups["cls"].Value, StringComparison.OrdinalIgnoreCase))?.Value as JArray;
            if (rows == null)
                throw new ManagementException("Invalid class");

            string where = m.Groups["where"].Success ? m.Groups["where"].Value : null;
            string[] cols = m.Groups["cols"].Value.Split(',').Select(c => c.Trim()).ToArray();
            var result = new List<ManagementObject>();
            foreach (JObject row in rows.OfType<JObject>())
            {
                Dictionary<string, object> props = row.Properties().ToDictionary(p => p.Name, p => ToValue(p.Value), StringComparer.OrdinalIgnoreCase);
                if (where != null && !Matches(props, where))
                    continue;
                if (cols.Length != 1 || cols[0] != "*")
                    props = cols.ToDictionary(c => c, c => props.TryGetValue(c, out object v) ? v : null, StringComparer.OrdinalIgnoreCase);
                result.Add(new ManagementObject(props));
            }
            return result;
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Integer:
                    long l = token.Value<long>();
                    return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                case JTokenType.Boolean:
                    return token.Value<bool>();
                case JTokenType.Null:
                    return null;
                default:
                    return token.ToString();
            }
        }

        private static bool Matches(Dictionary<string, object> props, string where)
        {
            return Regex.Split(where, @"\s+OR\s+", RegexOptions.IgnoreCase)
                .Any(any => Regex.Split(any, @"\s+AND\s+", RegexOptions.IgnoreCase).All(cond => Compare(props, cond)));
        }

        private static bool Compare(Dictionary<string, object> props, string cond)
        {
            Match m = CondRx.Match(cond);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            if (!props.TryGetValue(m.Groups["prop"].Value, out object value) || value == null)
                return false;
            string lit = m.Groups["val"].Value;
            int cmp;
            if (lit.StartsWith("'"))
                cmp = string.CompareOrdinal(Convert.ToString(value), lit.Substring(1, lit.Length - 2));
            else
                cmp = Convert.ToInt64(value).CompareTo(long.Parse(lit));
            switch (m.Groups["op"].Value)
            {
                case "=": return cmp == 0;
                case "<>": return cmp != 0;
                case "<": return cmp < 0;
                case ">": return cmp > 0;
                case "<=": return cmp <= 0;
                default: return cmp >= 0;
            }
        }
    }
}
