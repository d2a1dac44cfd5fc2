// STAND-IN for the card-reader maker's library Loxtop (BLE pass keys of the TWN4-BLE reader, type 14).
// The maker's BLE code scheme is not known and is not reconstructed: GetDecryptedCode decodes nothing
// (returns ""), so a BLE pass key read by the reader is logged raw and yields no card code.
// The namespaces Loxtop, Loxtop.Peripheral and Loxtop.DevUnits are named by 002's usings; only the member
// 002 calls is present.
namespace Loxtop
{
    internal static class NamespaceAnchor { }
}

namespace Loxtop.Peripheral
{
    internal static class NamespaceAnchor { }
}

namespace Loxtop.DevUnits
{
    internal static class NamespaceAnchor { }
}

namespace Loxtop.Encryption
{
    public class PassKeyDecoder
    {
        /// <summary>Decrypts a BLE pass key read by the reader. Stand-in: no scheme known, returns "".</summary>
        public string GetDecryptedCode(string pEncrypted)
        {
            return "";
        }
    }
}
