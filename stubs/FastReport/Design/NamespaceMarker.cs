// Stand-in for the FastReport.Design namespace: the code imports it without using any of its types,
// so it only needs to exist.
namespace FastReport.Design
{
    internal static class NamespaceMarker
    {
    }
}
