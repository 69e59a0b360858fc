// Stand-in for MetroFramework.Controls.MetroButton: a Button carrying Metro's style settings (stored only).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public MetroColorStyle Style { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseStyleColors { get; set; }
    }
}
