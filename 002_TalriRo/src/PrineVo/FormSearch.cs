using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace PrineVo
{
    /// <summary>
    /// Hộp tìm kiếm (tra mã hàng, khách hàng, …): danh sách lọc theo chữ gõ vào, Enter hoặc nhấp
    /// đúp chọn dòng. Dữ liệu là bảng truyền vào A_LoadInfo; khi có AddStore và aaFilterSync thì mỗi
    /// lần gõ chạy lại thủ tục với chữ gõ vào ở tham số aaParaNameFilter. Dòng đã chọn trả qua
    /// aaItemSelected; aaFormClose báo hộp đã đóng mà không chọn dòng nào.
    /// </summary>
    public class FormSearch : Form
    {
        public delegate void aaItemSelectedEventHandler(DataRow dr, bool Multi);

        public delegate void aaFormCloseEventHandler();

        public event aaItemSelectedEventHandler aaItemSelected;

        public event aaFormCloseEventHandler aaFormClose;

        private readonly TextBox txtTimKiem;
        private readonly AdaGrid g;
        private readonly Label lblSoDong;

        private DataTable data;
        private string[] captions = new string[0];
        private int[] widths = new int[0];
        private string[] searchColumns = new string[0];
        private readonly List<DataRow> rows = new List<DataRow>();
        private string store;
        private readonly List<object> storeParams = new List<object>();
        private DataRow chosen;

        public FormSearch()
        {
            this.txtTimKiem = new TextBox();
            this.g = new AdaGrid();
            this.lblSoDong = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();

            this.txtTimKiem.Dock = DockStyle.Top;
            this.txtTimKiem.Font = new Font("Arial", 11.25F);
            this.txtTimKiem.TextChanged += (s, e) => this.Loc();
            this.txtTimKiem.KeyDown += new KeyEventHandler(this.txtTimKiem_KeyDown);

            this.g.Dock = DockStyle.Fill;
            this.g.AllowEditing = false;
            this.g.BackColor = Color.White;
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10F);
            this.g.SelectionMode = SelectionModeEnum.Row;
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += (s, e) => this.Chon();
            this.g.KeyDown += new KeyEventHandler(this.g_KeyDown);

            this.lblSoDong.Dock = DockStyle.Bottom;
            this.lblSoDong.Height = 22;
            this.lblSoDong.TextAlign = ContentAlignment.MiddleLeft;

            this.ClientSize = new Size(620, 420);
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Text = "Tìm kiếm";
            this.Controls.Add(this.g);
            this.Controls.Add(this.lblSoDong);
            this.Controls.Add(this.txtTimKiem);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Thủ tục chạy lại theo chữ gõ vào khi aaFilterSync bật.
        /// </summary>
        public bool aaFilterSync { get; set; }

        /// <summary>
        /// Tên tham số của thủ tục nhận chữ gõ vào (vd. "@strFilter").
        /// </summary>
        public string aaParaNameFilter { get; set; }

        /// <summary>
        /// Nạp dữ liệu tìm: tiêu đề và độ rộng cột cách nhau bởi "|", ghép theo thứ tự cột của bảng
        /// (độ rộng 0 thì ẩn cột, cột không có tiêu đề cũng ẩn); columns là các cột được tìm trong đó;
        /// searchText là chữ đã gõ, hộp mở ra với danh sách đã lọc theo chữ đó.
        /// </summary>
        public void A_LoadInfo(DataTable data, string captions, string widths, string title, string searchText, string columns)
        {
            this.data = data;
            this.captions = Split(captions);
            List<int> w = new List<int>();
            foreach (string s in Split(widths))
            {
                int n;
                w.Add(int.TryParse(s.Trim(), out n) ? n : -1);
            }
            this.widths = w.ToArray();
            this.searchColumns = Split(columns);
            this.Text = string.IsNullOrEmpty(title) ? "Tìm kiếm" : title;
            this.store = null;
            this.storeParams.Clear();
            this.aaFilterSync = false;
            this.aaParaNameFilter = null;
            this.txtTimKiem.Text = searchText ?? "";
        }

        /// <summary>
        /// Thủ tục lấy dữ liệu tìm; các tham số thêm bằng AddParam.
        /// </summary>
        public void AddStore(string procName)
        {
            this.store = procName;
            this.storeParams.Clear();
        }

        public void AddParam(string name, SqlDbType type, object value)
        {
            this.storeParams.Add(name);
            this.storeParams.Add(type);
            this.storeParams.Add(value);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.chosen = null;
            this.Loc();
            this.txtTimKiem.Focus();
            this.txtTimKiem.SelectionStart = this.txtTimKiem.Text.Length;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            DataRow dr = this.chosen;
            this.chosen = null;
            try
            {
                if (dr != null && this.aaItemSelected != null)
                    this.aaItemSelected(dr, false);
            }
            finally
            {
                // Closed without a choice: the callers then clear a typed code that is not in the list.
                if (dr == null && this.aaFormClose != null)
                    this.aaFormClose();
            }
        }

        private void txtTimKiem_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    this.DiChuyen(1);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    this.DiChuyen(-1);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    this.Chon();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        private void g_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Chon();
                e.Handled = true;
            }
        }

        private void DiChuyen(int buoc)
        {
            int first = this.g.Rows.Fixed;
            int last = this.g.Rows.Count - 1;
            if (last < first)
                return;
            int r = this.g.Row < first ? first : this.g.Row + buoc;
            this.g.Row = Math.Max(first, Math.Min(last, r));
        }

        /// <summary>
        /// Chọn dòng hiện tại (hoặc dòng duy nhất còn lại) và đóng hộp.
        /// </summary>
        private void Chon()
        {
            int i = this.g.Row - this.g.Rows.Fixed;
            if (this.rows.Count == 1)
                i = 0;
            if (i < 0 || i >= this.rows.Count)
                return;
            this.chosen = this.rows[i];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lọc danh sách theo chữ đang gõ.
        /// </summary>
        private void Loc()
        {
            if (!this.Visible)
                return;
            string text = this.txtTimKiem.Text.Trim();
            try
            {
                if (!string.IsNullOrEmpty(this.store) && this.aaFilterSync)
                {
                    object[] args = this.storeParams.ToArray();
                    for (int i = 0; i + 2 < args.Length; i += 3)
                    {
                        if (string.Equals(Convert.ToString(args[i]), this.aaParaNameFilter, StringComparison.OrdinalIgnoreCase))
                            args[i + 2] = text;
                    }
                    this.data = Db.ProcReturnTable(this.store, args);
                    text = "";
                }
            }
            catch (Exception ex)
            {
                Views.Msg.LogError(ex);
            }

            this.rows.Clear();
            DataTable view = this.data == null ? new DataTable() : this.data.Clone();
            if (this.data != null)
            {
                foreach (DataRow dr in this.data.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted || !this.Khop(dr, text))
                        continue;
                    this.rows.Add(dr);
                    view.ImportRow(dr);
                }
            }

            this.g.Redraw = false;
            this.g.DataSource = view;
            for (int c = 0; c < view.Columns.Count; c++)
            {
                Column col = this.g.Cols[view.Columns[c].ColumnName];
                if (col == null)
                    continue;
                bool hien = c < this.captions.Length && (c >= this.widths.Length || this.widths[c] != 0);
                col.Visible = hien;
                if (c < this.captions.Length)
                    col.Caption = this.captions[c];
                if (c < this.widths.Length && this.widths[c] > 0)
                    col.Width = this.widths[c];
            }
            if (this.g.Rows.Count > this.g.Rows.Fixed)
                this.g.Row = this.g.Rows.Fixed;
            this.g.Redraw = true;
            this.lblSoDong.Text = "Số dòng: " + this.rows.Count;
        }

        private bool Khop(DataRow dr, string text)
        {
            if (text.Length == 0)
                return true;
            foreach (string col in this.searchColumns)
            {
                if (!dr.Table.Columns.Contains(col))
                    continue;
                if (Convert.ToString(dr[col]).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private static string[] Split(string s)
        {
            return string.IsNullOrEmpty(s) ? new string[0] : s.Split('|');
        }
    }
}
