using System.Reflection;

namespace EVLELOR
{
    /// <summary>Copies the columns one result row shares by name with another result class (a list row into the GET row).</summary>
    internal static class RowCopy
    {
        public static T To<T>(object Src) where T : new()
        {
            T dst = new T();
            foreach (PropertyInfo p in Src.GetType().GetProperties())
            {
                PropertyInfo d = typeof(T).GetProperty(p.Name);
                if (d != null && d.CanWrite && p.CanRead && d.PropertyType == p.PropertyType)
                {
                    d.SetValue(dst, p.GetValue(Src, null), null);
                }
            }
            return dst;
        }
    }
}
