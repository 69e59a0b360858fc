using PrineVo.Controls.Panel.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalriRo.Home
{
    /// <summary>
    /// The main window: the toolbar on top, the modules on the left, and on the right the chosen
    /// module's screen followed by one tab for each form opened from it.
    /// </summary>
    public class FrmMain : Form
    {
        public static FrmMain Current { get; private set; }

        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly FlowLayoutPanel sidebar = new FlowLayoutPanel();
        private readonly TabControl tabs = new TabControl();
        private readonly TabPage home = new TabPage("Trang chủ");

        public FrmMain()
        {
            Current = this;
            Text = "EvnoNor";
            WindowState = FormWindowState.Maximized;
            Size = new Size(1280, 800);
            KeyPreview = true;

            toolbar.ImageScalingSize = new Size(32, 32);
            toolbar.Items.AddRange(ToolbarManager.Items.ToArray());
            ToolbarManager.Opener = ShowForm;
            PrineVo.Views.Forms.Host = ShowForm;
            PrineVo.Views.Forms.HostUC = ShowControl;
            PrineVo.Views.Msg.FrmMain = this;

            sidebar.Dock = DockStyle.Left;
            sidebar.Width = 150;
            sidebar.FlowDirection = FlowDirection.TopDown;
            sidebar.BackColor = Color.FromArgb(0, 114, 198);
            foreach (var module in SidebarManager.Modules)
            {
                var type = module.Key;
                var button = new Button
                {
                    Text = SidebarManager.Caption(type),
                    Image = module.Value,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleRight,
                    Width = 140,
                    Height = 44,
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = Color.White,
                    Name = "mod" + type
                };
                button.Click += (s, e) => ShowModule(type);
                sidebar.Controls.Add(button);
            }

            tabs.Dock = DockStyle.Fill;
            tabs.TabPages.Add(home);
            home.AutoScroll = true;

            Controls.Add(tabs);
            Controls.Add(sidebar);
            Controls.Add(toolbar);

            var slider = App.modLoader != null ? App.modLoader.LoadFormConfig() : null;
            if (slider != null) Controls.Add(slider);

            if (SidebarManager.Modules.Count > 0) ShowModule(SidebarManager.Modules[0].Key);
        }

        /// <summary>
        /// Lays out the module's three item lists on the home tab.
        /// </summary>
        public void ShowModule(SydaraModType type)
        {
            home.Controls.Clear();
            home.Text = SidebarManager.Caption(type);
            tabs.SelectedTab = home;
            var screen = ScreenManager.Get(type);
            if (screen == null) return;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(ItemList("", false, screen.Visible(screen.TopItems)), 0, 0);
            layout.Controls.Add(ItemList(screen.BottomTitle, screen.BottomTitleBold, screen.Visible(screen.BottomItems)), 0, 1);
            var right = ItemList(screen.RightTitle, false, screen.Visible(screen.RightItems));
            layout.Controls.Add(right, 1, 0);
            layout.SetRowSpan(right, 2);
            home.Controls.Add(layout);
        }

        private Control ItemList(string title, bool bold, System.Collections.Generic.List<ActionItem> items)
        {
            var list = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            if (!string.IsNullOrEmpty(title))
            {
                list.Controls.Add(new Label { Text = title, AutoSize = true, Font = new Font(Font.FontFamily, 11f, bold ? FontStyle.Bold : FontStyle.Regular) });
            }
            foreach (var item in items)
            {
                var action = item;
                var link = new LinkLabel { Text = item.Caption.Replace("\n", " "), AutoSize = true, Name = item.Key, Margin = new Padding(8, 4, 3, 4) };
                link.LinkClicked += (s, e) => ShowForm(action.Factory());
                list.Controls.Add(link);
            }
            return list;
        }

        /// <summary>
        /// Shows a form as a tab of the main window; a dialog-sized form that is already visible
        /// is left as it is.
        /// </summary>
        public void ShowForm(Form form)
        {
            if (form == null || form.IsDisposed) return;
            foreach (TabPage page in tabs.TabPages)
            {
                if (page.Tag == form)
                {
                    tabs.SelectedTab = page;
                    return;
                }
            }
            // A screen's caption is kept under its class name; a screen without one shows its Text.
            var name = form.GetType().Name;
            var caption = I18n.Get(name);
            var tab = new TabPage(caption != name ? caption : form.Text) { Tag = form };
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.KeyPreview = true; // the F-key map of a hosted screen (e.g. the cashier's F3/F4/F9)
            // The tab gets its size first: docked into a 200x100 page, anchored panels would clamp to their MinimumSize and grow too wide.
            tabs.TabPages.Add(tab);
            tab.Controls.Add(form);
            tabs.SelectedTab = tab;
            if (caption == name) form.TextChanged += (s, e) => tab.Text = form.Text;
            form.FormClosed += (s, e) => RemoveTab(tab);
            form.Disposed += (s, e) => RemoveTab(tab);
            form.Show();
            form.Focus();
        }

        private void RemoveTab(TabPage tab)
        {
            // Mono: removing the selected tab while focus is inside it reads a stale selected index.
            int i = tabs.TabPages.IndexOf(tab);
            if (i >= 0 && i == tabs.SelectedIndex && tabs.TabCount > 1)
                tabs.SelectedIndex = i > 0 ? i - 1 : 1;
            tabs.TabPages.Remove(tab);
        }

        /// <summary>
        /// Shows a control as a tab titled title.
        /// </summary>
        public void ShowControl(string title, Control content)
        {
            var tab = new TabPage(title);
            content.Dock = DockStyle.Fill;
            tab.Controls.Add(content);
            tabs.TabPages.Add(tab);
            tabs.SelectedTab = tab;
        }

        /// <summary>
        /// Brings the window forward; another launch asks for it through the signal file.
        /// </summary>
        public void BringForward()
        {
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
            BringToFront();
        }
    }
}
