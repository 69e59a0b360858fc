using System;
using System.Globalization;
using System.Windows.Forms;

namespace PrineVo.Views
{
    /// <summary>
    /// Mở màn hình trong cửa sổ chính.
    /// </summary>
    public static class Forms
    {
        /// <summary>
        /// Cửa sổ chính đang mở (cửa sổ MDI nếu có, nếu không là Msg.FrmMain).
        /// </summary>
        static Form MainWindow
        {
            get
            {
                foreach ( Form f in Application.OpenForms )
                {
                    if ( f.IsMdiContainer && !f.IsDisposed ) return f;
                }
                return Msg.FrmMain != null && !Msg.FrmMain.IsDisposed ? Msg.FrmMain : null;
            }
        }

        /// <summary>
        /// Set by the program's main window when it shows forms as its own tabs.
        /// </summary>
        public static Action<Form> Host;
        public static Action<string, Control> HostUC;

        public static void Show( Form form )
        {
            if ( form == null || form.IsDisposed ) return;
            if ( Host != null && !form.Modal )
            {
                Host( form );
                return;
            }
            var main = MainWindow;
            if ( main != null && main.IsMdiContainer && form != main && !form.Modal )
            {
                form.MdiParent = main;
            }
            form.Show();
            form.Activate();
        }

        public static void ShowUC( string title, Control content )
        {
            if ( content == null ) return;
            if ( HostUC != null )
            {
                HostUC( title, content );
                return;
            }
            var host = new Form();
            host.Text = title;
            host.StartPosition = FormStartPosition.CenterParent;
            host.ClientSize = content.Size;
            if ( content is Form inner )
            {
                inner.TopLevel = false;
                inner.FormBorderStyle = FormBorderStyle.None;
                inner.Visible = true;
            }
            content.Dock = DockStyle.Fill;
            host.Controls.Add( content );
            Show( host );
        }

        public static void Dispose( Form form )
        {
            if ( form == null || form.IsDisposed ) return;
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Hiển thị số trong ô theo dạng có phân cách hàng nghìn (ví dụ 1234567.5 → 1,234,567.5).
        /// </summary>
        public static void FormatNumber( object box )
        {
            if ( box is Control c )
            {
                c.Text = FormatNumberText( c.Text );
            }
            else if ( box is ToolStripItem t )
            {
                t.Text = FormatNumberText( t.Text );
            }
        }

        internal static string FormatNumberText( string text )
        {
            double d;
            if ( !double.TryParse( text, NumberStyles.Any, CultureInfo.CurrentCulture, out d ) ) return text;
            return d.ToString( "#,##0.##", CultureInfo.CurrentCulture );
        }
    }
}
