// Stand-in for MetroFramework.Forms.MetroForm: an ordinary Form on Metro's white background.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroForm()
        {
            BackColor = Color.White;
        }
    }
}
