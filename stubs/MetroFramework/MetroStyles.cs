// Stand-in for MetroFramework's style enums (MetroFramework.MetroColorStyle, MetroFramework.MetroThemeStyle)
// and the accent colours they name.
using System.Drawing;

namespace MetroFramework
{
    /// <summary>
    /// Fewer members than MetroFramework's MetroColorStyle, which also names colours such as Red
    /// and Orange.
    /// </summary>
    public enum MetroColorStyle
    {
        Default,
        White,
        Silver,
        Blue,
        Green,
        Teal
    }

    public enum MetroThemeStyle
    {
        Default,
        Light
    }

    internal static class MetroColors
    {
        public static Color Of(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.White: return Color.White;
                case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
                case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                case MetroColorStyle.Teal: return Color.FromArgb(0, 170, 173);
                default: return Color.FromArgb(0, 174, 219);
            }
        }
    }
}
