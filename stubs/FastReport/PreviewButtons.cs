// Stand-in for FastReport.PreviewButtons: the preview toolbar buttons (stored only).
using System;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        Print = 1,
        Zoom = 2,
        Close = 4
    }
}
