/*
 * Defines a single constant: a registry key path below the hive root.
 */
namespace GARROLIA_LENEL
{
    public class CONST
    {
        public const string CONST_REGISTRY_ROOT = "Software\\Calvonia\\GARROLIA\\LENEL";
    } //class CONST
}
