// Stand-in for MetroFramework.Controls.MetroProgressBar: a ProgressBar whose bar style is set
// through ProgressBarStyle.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroProgressBar : ProgressBar
    {
        public ProgressBarStyle ProgressBarStyle
        {
            get { return base.Style; }
            set { base.Style = value; }
        }
    }
}
