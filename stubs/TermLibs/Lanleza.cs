// STAND-IN for the maker's Lanleza* libraries (LanlezaUtils, LanlezaRS232_Sum, LanlezaCommUtils_Obj, LanlezaWPF)
// and the Settings namespace, which the terminal's files import. Members are added here as the terminal's code
// calls them; so far its shell calls none.
namespace LanlezaUtils { internal static class NamespaceAnchor { } }
namespace LanlezaRS232_Sum { internal static class NamespaceAnchor { } }
namespace LanlezaCommUtils_Obj { internal static class NamespaceAnchor { } }
namespace Settings { internal static class NamespaceAnchor { } }
namespace LanlezaWPF { internal static class NamespaceAnchor { } }
