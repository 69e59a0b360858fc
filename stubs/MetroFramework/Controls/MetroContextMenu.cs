// Stand-in for MetroFramework.Controls.MetroContextMenu: a ContextMenuStrip.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// Drawn as a plain strip: MetroFramework's own menu renderer and theme colours are not applied
    /// here.
    /// </summary>
    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container)
            : base(container)
        {
        }
    }
}
