/*
 * Hosts whole forms as tab pages of one window. AddTab turns a form into a borderless child that
 * fills a new page, and the page is removed when that form closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// A window that hosts whole forms as tabs. With exitOnClose the program ends when the window
    /// closes.
    /// </summary>
    public class FrmMdiTabs : Form
    {
        private readonly TabControl tabs = new TabControl();
        private readonly bool exitOnClose;

        public FrmMdiTabs(bool exitOnClose)
        {
            this.exitOnClose = exitOnClose;
            Text = "ToolDatabase";
            Size = new Size(1100, 720);
            StartPosition = FormStartPosition.CenterScreen;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            FormClosed += (s, e) => { if (this.exitOnClose) Application.Exit(); };
        }

        public void AddTab(Form form)
        {
            var page = new TabPage(form.Text) { Tag = form };
            // A form has to stop being top-level before it can join another control's Controls
            // collection, because Windows Forms refuses to add a top-level control as a child.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            tabs.TabPages.Add(page);
            // Removing the page when the form closes keeps the tabs in step with the forms that
            // are still open.
            form.FormClosed += (s, e) => tabs.TabPages.Remove(page);
            form.Show();
        }
    }
}
