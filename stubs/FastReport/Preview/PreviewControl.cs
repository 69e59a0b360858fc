// Stand-in for FastReport.Preview.PreviewControl: instead of rendered pages it shows a title line and
// one tab per table registered with the report, each listing the table's rows in a read-only grid.
using System.Drawing;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private readonly Label titleLabel;
        private readonly TabControl tabs;

        public PreviewControl()
        {
            tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            titleLabel = new Label();
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 24;
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.Padding = new Padding(4, 0, 4, 0);
            Controls.Add(tabs);
            Controls.Add(titleLabel);
            Buttons = PreviewButtons.Print | PreviewButtons.Zoom | PreviewButtons.Close;
            ToolbarVisible = true;
        }

        /// <summary>
        /// Buttons, FastScrolling, ToolbarVisible and UIStyle are only stored, and nothing here
        /// reads them, whereas the FastReport control applies them to its toolbar, scrolling and
        /// look.
        /// </summary>
        public PreviewButtons Buttons { get; set; }

        public bool FastScrolling { get; set; }

        public bool ToolbarVisible { get; set; }

        public UIStyle UIStyle { get; set; }

        public void Clear()
        {
            titleLabel.Text = "";
            while (tabs.TabPages.Count > 0)
            {
                TabPage page = tabs.TabPages[0];
                tabs.TabPages.RemoveAt(0);
                page.Dispose();
            }
        }

        internal void ShowReport(Report report, string title)
        {
            Clear();
            titleLabel.Text = title;
            foreach (DataSourceBase source in report.DataSources)
            {
                string caption = source.Alias + " (" + source.Table.Rows.Count + " dòng" + (source.Enabled ? "" : ", chưa bật") + ")";
                TabPage page = new TabPage(caption);
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                grid.BackgroundColor = Color.White;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.DataError += (s, e) => e.ThrowException = false;
                grid.VisibleChanged += (s, e) => grid.AutoResizeColumns();
                grid.DataSource = source.Table;
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }
        }
    }
}
