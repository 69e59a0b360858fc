// Stand-in for MetroFramework.Controls.MetroComboBox: a drop-down-list ComboBox carrying Metro's
// style settings (stored only).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool DisplayFocus { get; set; }

        public MetroColorStyle Style { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseStyleColors { get; set; }
    }
}
