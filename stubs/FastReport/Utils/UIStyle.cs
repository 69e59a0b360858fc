// Stand-in for FastReport.Utils.UIStyle: the preview's visual style (stored only).
namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2007Black
    }
}
