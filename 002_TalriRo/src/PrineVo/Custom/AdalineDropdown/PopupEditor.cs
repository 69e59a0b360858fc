/*
 * Hosts a given control in a borderless form placed under an anchor control and kept inside the
 * anchor screen's working area. Show creates the form on first use or after it is disposed, then
 * reuses it. Escape and user closing only hide the form, so later showings keep the same form and
 * content.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrineVo.Custom.AdalineDropdown
{
    /// <summary>
    /// Shows a control in a borderless window just below another control (e.g. a link label),
    /// until <see cref="Close"/> is called.
    /// </summary>
    public class PopupEditor
    {
        private readonly Control content;
        private Form host;

        public PopupEditor(Control content)
        {
            this.content = content;
        }

        public bool Visible
        {
            get { return host != null && !host.IsDisposed && host.Visible; }
        }

        /// <summary>Opens the pop-up under <paramref name="anchor"/>, kept on the anchor's screen.</summary>
        public void Show(Control anchor)
        {
            if (host == null || host.IsDisposed)
            {
                host = new Form();
                host.FormBorderStyle = FormBorderStyle.FixedSingle;
                host.ControlBox = false;
                host.Text = "";
                host.ShowInTaskbar = false;
                host.StartPosition = FormStartPosition.Manual;
                host.KeyPreview = true;
                host.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
                // The content outlives the window: closing only hides it.
                host.FormClosing += (s, e) =>
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true;
                        host.Hide();
                    }
                };
                content.Location = Point.Empty;
                content.Dock = DockStyle.Fill;
                // The window size comes from the content's size before docking, so the first
                // showing fits the content.
                host.ClientSize = content.Size;
                host.Controls.Add(content);
            }
            // With a parent, the anchor's left-bottom corner is mapped from parent to screen
            // coordinates. Without one, the anchor's own top-left is used.
            Point at = anchor.Parent != null ? anchor.Parent.PointToScreen(new Point(anchor.Left, anchor.Bottom)) : anchor.PointToScreen(Point.Empty);
            Rectangle screen = Screen.FromControl(anchor).WorkingArea;
            // Example: a working area 0–1920 wide, a host 300 wide and an anchor at x 1800 give x
            // 1620.
            at.X = System.Math.Max(screen.Left, System.Math.Min(at.X, screen.Right - host.Width));
            at.Y = System.Math.Max(screen.Top, System.Math.Min(at.Y, screen.Bottom - host.Height));
            host.Location = at;
            Form owner = anchor.FindForm();
            // An owned form stays above its owner. The owner is set only when it differs.
            if (owner != null && host.Owner != owner) host.Owner = owner;
            host.Show();
            host.Activate();
        }

        public void Close()
        {
            if (Visible) host.Hide();
        }
    }
}
