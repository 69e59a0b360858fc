// Stand-in for MetroFramework.Controls.MetroTile: a flat Button filled with its Style colour.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTile : Button
    {
        private MetroColorStyle style;

        public MetroTile()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = Color.White;
            BackColor = MetroColors.Of(style);
        }

        public Control ActiveControl { get; set; }

        /// <summary>
        /// Only stored here; MetroFramework's setter also makes the tile selectable.
        /// </summary>
        public bool UseSelectable { get; set; }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                BackColor = MetroColors.Of(value);
            }
        }
    }
}
