// Stand-in for the MetroFramework.Components and MetroFramework.Drawing namespaces: the code imports
// them without using any of their types, so they only need to exist.
namespace MetroFramework.Components
{
    internal static class NamespaceMarker
    {
    }
}

namespace MetroFramework.Drawing
{
    internal static class NamespaceMarker
    {
    }
}
