// Stand-in for MetroFramework.Controls.MetroPanel: a Panel carrying Metro's style settings (stored only).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroPanel : Panel
    {
        public MetroColorStyle Style { get; set; }

        public bool UseCustomBackColor { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseStyleColors { get; set; }
    }
}
