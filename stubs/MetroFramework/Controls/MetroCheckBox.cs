// Stand-in for MetroFramework.Controls.MetroCheckBox: a CheckBox carrying Metro's style settings (stored only).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroCheckBox : CheckBox
    {
        public bool UseCustomBackColor { get; set; }

        public bool UseCustomForeColor { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseStyleColors { get; set; }
    }
}
