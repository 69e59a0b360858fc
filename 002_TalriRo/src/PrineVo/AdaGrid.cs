using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;

namespace PrineVo
{
    /// <summary>
    /// Lưới dữ liệu của chương trình (trên C1FlexGrid): định dạng lưới lưu trong file chung
    /// FormatGrid.xml theo tên lưới (thứ tự, tiêu đề, độ rộng, ẩn/hiện cột), dòng tổng cộng cuối
    /// lưới, dòng cộng nhóm, nhóm dạng cây và truy cập dòng hiện tại.
    /// </summary>
    public class AdaGrid : C1FlexGrid
    {
        /// <summary>
        /// Tên file định dạng lưới chung, trong thư mục chương trình.
        /// </summary>
        public const string FormatFileName = "FormatGrid.xml";

        private readonly AdaGridOptions options;
        private string grandTotalColumn;
        private string[] grandTotalSums = new string[0];
        private Row grandTotalRow;
        private string subTreeColumn;
        private string subLabelColumn;
        private List<string> subGroupBy = new List<string>();
        private List<string> subSums = new List<string>();
        private Form formSaved;

        public AdaGrid()
        {
            this.options = new AdaGridOptions(this);
            this.AfterDataRefresh += (s, e) => this.AddGrandTotal();
        }

        /// <summary>
        /// Tên lưới, cột mã và cách nhóm, ẩn, gộp ô áp dụng khi định dạng lưới.
        /// </summary>
        public AdaGridOptions Options
        {
            get { return this.options; }
        }

        public string EditorText { get; set; }

        /// <summary>
        /// Cột (cách nhau bởi dấu phẩy) phải có giá trị; aaDeleteRowNull xóa các dòng để trống chúng.
        /// </summary>
        public string aaColNotNull { get; set; }

        public bool aaOnlyNumber { get; set; }

        /// <summary>
        /// Bảng đang gắn với lưới.
        /// </summary>
        public DataTable Table
        {
            get { return this.DataSource as DataTable; }
        }

        /// <summary>
        /// Mã của dòng hiện tại (cột Options.ColID, mặc định ID1); rỗng ở dòng tiêu đề, dòng tổng.
        /// </summary>
        public string ID
        {
            get { return this.GetValueString(this.options.ColID); }
        }

        public string ID1
        {
            get { return this.GetValueString("ID1"); }
        }

        public string ID2
        {
            get { return this.GetValueString("ID2"); }
        }

        /// <summary>
        /// Giá trị cột của dòng hiện tại; null khi không có dòng hay cột đó.
        /// </summary>
        public object GetValue(string column)
        {
            if (this.Row < this.Rows.Fixed || this.Row >= this.Rows.Count || !this.Cols.Contains(column))
                return null;
            return this[this.Row, column];
        }

        public string GetValueString(string column, string defaultValue = "")
        {
            object v = this.GetValue(column);
            return v == null || v is DBNull ? defaultValue : Convert.ToString(v);
        }

        public void SetValue(int row, string column, object value)
        {
            this[row, column] = value;
        }

        /// <summary>
        /// Đặt con trỏ vào ô (row, col) sau khi nạp dữ liệu và bắt đầu nhập nếu ô được sửa.
        /// </summary>
        public void StartEdittingGrid()
        {
            this.StartEdittingGrid(this.Rows.Fixed, this.Cols.Fixed, '\0');
        }

        public void StartEdittingGrid(int row, int col)
        {
            this.StartEdittingGrid(row, col, '\0');
        }

        public void StartEdittingGrid(int row, int col, char key)
        {
            if (row < this.Rows.Fixed || row >= this.Rows.Count || this.Cols.Count <= this.Cols.Fixed)
                return;
            col = Math.Max(this.Cols.Fixed, Math.Min(col, this.Cols.Count - 1));
            this.Row = row;
            this.Col = col;
            if (this.AllowEditing && this.Cols[col].AllowEditing && !this.Rows[row].IsNode)
            {
                if (key == '\0')
                    this.StartEditing(row, col);
                else
                    this.StartEditing(row, col, key);
            }
        }

        /// <summary>
        /// Xóa các dòng trắng (cột aaColNotNull để trống, hoặc mọi ô trống) trước khi lưu.
        /// </summary>
        public void aaDeleteRowNull()
        {
            DataTable dt = this.Table;
            if (dt == null)
                return;
            string[] cols = (this.aaColNotNull ?? "").Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                bool trong = true;
                if (cols.Length > 0)
                {
                    foreach (string c in cols)
                    {
                        if (dt.Columns.Contains(c.Trim()) && !IsBlank(dr[c.Trim()]))
                            trong = false;
                    }
                }
                else
                {
                    trong = IsBlankRow(dr);
                }
                if (trong)
                    dr.Delete();
            }
        }

        /// <summary>
        /// Bỏ các dòng mọi ô đều trống khỏi bảng.
        /// </summary>
        public void RemoveEmptyRows(DataTable table)
        {
            if (table == null)
                return;
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = table.Rows[i];
                if (dr.RowState != DataRowState.Deleted && IsBlankRow(dr))
                    table.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Thiết lập cột theo kiểu khai báo: g.Column("Chon").Caption("Chọn").Width(50).Move(1).
        /// </summary>
        public AdaGridColumn Column(string name)
        {
            return new AdaGridColumn(this.Cols[name]);
        }

        /// <summary>
        /// Áp dụng các tùy chọn (ẩn cột, nhóm dạng cây, gộp ô) lên dữ liệu đang gắn.
        /// </summary>
        public void AfterFormat()
        {
            foreach (string c in this.options.HiddenColumns)
            {
                Column col = this.Cols[c];
                if (col != null)
                    col.Visible = false;
            }
            if (this.options.MergeAllCell)
            {
                this.AllowMerging = AllowMergingEnum.RestrictCols;
                for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
                    this.Cols[i].AllowMerging = true;
            }
            if (this.options.GroupColumn != null && this.Cols.Contains(this.options.GroupColumn))
            {
                this.BuildGroups(this.options.GroupColumn, this.options.GroupColumn, new List<string>(this.options.GroupBy), new List<string>());
            }
        }

        /// <summary>
        /// Thiết lập Style của lưới từ file chung .XML: áp dụng tùy chọn, định dạng số (mode là số
        /// chữ số thập phân tối đa, SKey.INT là số nguyên) rồi thứ tự, tiêu đề, độ rộng, ẩn/hiện cột
        /// đã lưu dưới key (key rỗng thì lấy Options.GridName).
        /// </summary>
        public void SetFormatGrid(string key, int mode = 2)
        {
            if (string.IsNullOrEmpty(key))
                key = this.options.GridName;
            bool redraw = this.Redraw;
            this.Redraw = false;
            try
            {
                this.AfterFormat();
                string soThapPhan = mode > 0 ? "." + new string('#', mode) : "";
                for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
                {
                    Column col = this.Cols[i];
                    if (string.IsNullOrEmpty(col.Caption))
                        col.Caption = col.Name;
                    Type t = col.DataType;
                    if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                        col.Format = "#,##0" + soThapPhan;
                    else if (t == typeof(int) || t == typeof(long) || t == typeof(short))
                        col.Format = "#,##0";
                }
                if (!string.IsNullOrEmpty(key))
                    this.LoadLayout(key);
            }
            finally
            {
                this.Redraw = redraw;
            }
        }

        /// <summary>
        /// Lưu thứ tự, tiêu đề, độ rộng, ẩn/hiện các cột dưới key (rỗng thì lấy Options.GridName).
        /// </summary>
        public void SaveFormatGrid(string key)
        {
            if (string.IsNullOrEmpty(key))
                key = this.options.GridName;
            if (string.IsNullOrEmpty(key) || this.Cols.Count <= this.Cols.Fixed)
                return;
            string path = FormatFilePath;
            XmlDocument doc = LoadFormatFile(path);
            XmlElement grid = FindGrid(doc, key);
            if (grid == null)
            {
                grid = doc.CreateElement("Grid");
                grid.SetAttribute("Name", key);
                doc.DocumentElement.AppendChild(grid);
            }
            grid.RemoveAll();
            grid.SetAttribute("Name", key);
            for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
            {
                Column col = this.Cols[i];
                if (string.IsNullOrEmpty(col.Name))
                    continue;
                XmlElement e = doc.CreateElement("Col");
                e.SetAttribute("Name", col.Name);
                e.SetAttribute("Caption", col.Caption ?? "");
                e.SetAttribute("Width", col.Width.ToString());
                e.SetAttribute("Visible", col.Visible ? "1" : "0");
                grid.AppendChild(e);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Dòng tổng cộng cuối lưới: cột countColumn đếm số dòng dữ liệu.
        /// </summary>
        public void GrandTotal(string countColumn)
        {
            this.grandTotalColumn = countColumn;
            this.AddGrandTotal();
        }

        /// <summary>
        /// Các cột được cộng ở dòng tổng cộng cuối lưới.
        /// </summary>
        public void GrantTotalSumOn(params string[] columns)
        {
            this.grandTotalSums = columns ?? new string[0];
            this.AddGrandTotal();
        }

        /// <summary>
        /// Khai báo dòng cộng nhóm: mỗi nhóm theo các cột groupBy (lần lượt từng cấp) có một dòng
        /// đặt trên các dòng của nhóm, ghi giá trị nhóm ở labelColumn và cộng các cột sumColumns;
        /// cây nhóm vẽ ở cột groupColumn. Các dòng được tạo bởi LoadSubTotals.
        /// </summary>
        public void SubTotalSumOn(string groupColumn, string labelColumn, List<string> groupBy, List<string> sumColumns)
        {
            this.subTreeColumn = groupColumn;
            this.subLabelColumn = labelColumn;
            this.subGroupBy = groupBy ?? new List<string>();
            this.subSums = sumColumns ?? new List<string>();
        }

        public void LoadSubTotals()
        {
            if (this.subGroupBy.Count == 0)
                return;
            this.BuildGroups(this.subTreeColumn, this.subLabelColumn, this.subGroupBy, this.subSums);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Lưới có GridName tự lưu định dạng khi form chứa nó đóng.
            Form f = this.FindForm();
            if (f != null && f != this.formSaved)
            {
                this.formSaved = f;
                f.FormClosed += (s, a) =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(this.options.GridName))
                            this.SaveFormatGrid(this.options.GridName);
                    }
                    catch (Exception ex)
                    {
                        Views.Msg.LogError(ex);
                    }
                };
            }
        }

        internal static string FormatFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FormatFileName); }
        }

        private void LoadLayout(string key)
        {
            string path = FormatFilePath;
            if (!File.Exists(path))
                return;
            XmlElement grid = FindGrid(LoadFormatFile(path), key);
            if (grid == null)
                return;
            int pos = this.Cols.Fixed;
            foreach (XmlNode n in grid.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null)
                    continue;
                Column col = this.Cols[e.GetAttribute("Name")];
                if (col == null)
                    continue;
                if (col.Index != pos)
                    col.Move(pos);
                pos++;
                string caption = e.GetAttribute("Caption");
                if (!string.IsNullOrEmpty(caption))
                    col.Caption = caption;
                int w;
                if (int.TryParse(e.GetAttribute("Width"), out w))
                    col.Width = w;
                col.Visible = e.GetAttribute("Visible") != "0";
            }
        }

        private static XmlDocument LoadFormatFile(string path)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path))
            {
                try
                {
                    doc.Load(path);
                }
                catch (XmlException)
                {
                    doc = new XmlDocument();
                }
            }
            if (doc.DocumentElement == null)
                doc.AppendChild(doc.CreateElement("Grids"));
            return doc;
        }

        private static XmlElement FindGrid(XmlDocument doc, string key)
        {
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null && e.Name == "Grid" && e.GetAttribute("Name") == key)
                    return e;
            }
            return null;
        }

        /// <summary>
        /// Thêm (hoặc làm lại) dòng tổng cộng cuối lưới.
        /// </summary>
        private void AddGrandTotal()
        {
            if (this.grandTotalRow != null && this.grandTotalRow.Index >= 0 && this.grandTotalRow.Index < this.Rows.Count
                && this.Rows[this.grandTotalRow.Index] == this.grandTotalRow)
            {
                this.Rows.Remove(this.grandTotalRow.Index);
            }
            this.grandTotalRow = null;
            if (string.IsNullOrEmpty(this.grandTotalColumn) && this.grandTotalSums.Length == 0)
                return;
            if (this.Cols.Count <= this.Cols.Fixed)
                return;

            int dem = 0;
            Dictionary<string, decimal> tong = new Dictionary<string, decimal>();
            for (int r = this.Rows.Fixed; r < this.Rows.Count; r++)
            {
                if (this.Rows[r].IsNode)
                    continue;
                dem++;
                foreach (string c in this.grandTotalSums)
                {
                    if (this.Cols.Contains(c))
                        tong[c] = (tong.ContainsKey(c) ? tong[c] : 0m) + ToDecimal(this[r, c]);
                }
            }
            Row row = this.Rows.Add();
            row.IsNode = true;
            this.grandTotalRow = row;
            if (!string.IsNullOrEmpty(this.grandTotalColumn) && this.Cols.Contains(this.grandTotalColumn))
                row[this.grandTotalColumn] = dem;
            foreach (KeyValuePair<string, decimal> kv in tong)
                row[kv.Key] = kv.Value;
        }

        /// <summary>
        /// Chèn dòng nhóm (cấp 1, 2, … theo groupBy) trên các dòng dữ liệu của mỗi nhóm.
        /// </summary>
        private void BuildGroups(string treeColumn, string labelColumn, List<string> groupBy, List<string> sums)
        {
            List<string> keys = groupBy.FindAll(c => this.Cols.Contains(c));
            if (keys.Count == 0)
                return;
            bool redraw = this.Redraw;
            this.Redraw = false;
            try
            {
                // Các dòng nhóm cũ (không phải dòng tổng cộng) được bỏ trước khi nhóm lại.
                for (int r = this.Rows.Count - 1; r >= this.Rows.Fixed; r--)
                {
                    if (this.Rows[r].IsNode && this.Rows[r] != this.grandTotalRow)
                        this.Rows.Remove(r);
                }

                int end = this.Rows.Count;
                if (this.grandTotalRow != null && this.grandTotalRow.Index >= 0)
                    end = this.grandTotalRow.Index;
                string[] truoc = null;
                List<KeyValuePair<Node, int>> mo = new List<KeyValuePair<Node, int>>();
                int r2 = this.Rows.Fixed;
                while (r2 < end)
                {
                    string[] khoa = new string[keys.Count];
                    for (int k = 0; k < keys.Count; k++)
                        khoa[k] = Convert.ToString(this[r2, keys[k]]);
                    int doi = keys.Count;
                    if (truoc == null)
                        doi = 0;
                    else
                    {
                        for (int k = 0; k < keys.Count; k++)
                        {
                            if (khoa[k] != truoc[k])
                            {
                                doi = k;
                                break;
                            }
                        }
                    }
                    for (int k = doi; k < keys.Count; k++)
                    {
                        Node node = this.Rows.InsertNode(r2, k + 1);
                        if (this.Cols.Contains(labelColumn))
                            node.Row[labelColumn] = this[r2 + 1, keys[k]];
                        for (int j = 0; j <= k; j++)
                        {
                            if (keys[j] != labelColumn)
                                node.Row[keys[j]] = this[r2 + 1, keys[j]];
                        }
                        mo.Add(new KeyValuePair<Node, int>(node, k + 1));
                        r2++;
                        end++;
                    }
                    truoc = khoa;
                    r2++;
                }

                // Cộng các cột của các dòng dữ liệu dưới mỗi dòng nhóm.
                foreach (KeyValuePair<Node, int> kv in mo)
                {
                    if (sums.Count == 0)
                        break;
                    int start = kv.Key.Row.Index;
                    Dictionary<string, decimal> tong = new Dictionary<string, decimal>();
                    for (int r = start + 1; r < this.Rows.Count; r++)
                    {
                        Row row = this.Rows[r];
                        if (row.IsNode)
                        {
                            if (row == this.grandTotalRow || row.Node.Level <= kv.Value)
                                break;
                            continue;
                        }
                        foreach (string c in sums)
                        {
                            if (this.Cols.Contains(c))
                                tong[c] = (tong.ContainsKey(c) ? tong[c] : 0m) + ToDecimal(this[r, c]);
                        }
                    }
                    foreach (KeyValuePair<string, decimal> t in tong)
                        kv.Key.Row[t.Key] = t.Value;
                }

                Column tree = this.Cols[treeColumn];
                if (tree != null)
                    this.Tree.Column = tree.Index;
            }
            finally
            {
                this.Redraw = redraw;
            }
        }

        private static decimal ToDecimal(object v)
        {
            if (v == null || v is DBNull)
                return 0m;
            try
            {
                return Convert.ToDecimal(v);
            }
            catch (FormatException)
            {
                return 0m;
            }
            catch (InvalidCastException)
            {
                return 0m;
            }
        }

        private static bool IsBlank(object v)
        {
            return v == null || v is DBNull || Convert.ToString(v).Trim().Length == 0;
        }

        private static bool IsBlankRow(DataRow dr)
        {
            foreach (object v in dr.ItemArray)
            {
                if (!IsBlank(v))
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Tùy chọn của AdaGrid (g.Options).
    /// </summary>
    public class AdaGridOptions
    {
        private readonly AdaGrid grid;
        internal readonly List<string> HiddenColumns = new List<string>();
        internal string GroupColumn;
        internal string[] GroupBy = new string[0];

        internal AdaGridOptions(AdaGrid grid)
        {
            this.grid = grid;
            this.ColID = "ID1";
        }

        /// <summary>
        /// Tên cố định của lưới, dùng làm khóa định dạng đã lưu.
        /// </summary>
        public string GridName { get; set; }

        /// <summary>
        /// Cột mã mà g.ID đọc.
        /// </summary>
        public string ColID { get; set; }

        /// <summary>
        /// Gộp các ô giống nhau liền nhau ở mọi cột.
        /// </summary>
        public bool MergeAllCell { get; set; }

        /// <summary>
        /// Nhóm các dòng theo groupColumns (từng cấp), giá trị nhóm hiện ở cột column.
        /// </summary>
        public void GroupOns(string column, params string[] groupColumns)
        {
            this.GroupColumn = column;
            this.GroupBy = groupColumns ?? new string[0];
        }

        public void HideColumns(params string[] columns)
        {
            if (columns == null)
                return;
            foreach (string c in columns)
            {
                if (!this.HiddenColumns.Contains(c))
                    this.HiddenColumns.Add(c);
            }
        }
    }

    /// <summary>
    /// Thiết lập một cột theo kiểu khai báo (g.Column(name)); cột không có thì bỏ qua.
    /// </summary>
    public class AdaGridColumn
    {
        private readonly Column col;

        internal AdaGridColumn(Column col)
        {
            this.col = col;
        }

        public AdaGridColumn Caption(string caption)
        {
            if (this.col != null)
                this.col.Caption = caption;
            return this;
        }

        public AdaGridColumn Width(int width)
        {
            if (this.col != null)
                this.col.Width = width;
            return this;
        }

        public AdaGridColumn AllowEdit(bool allow)
        {
            if (this.col != null)
                this.col.AllowEditing = allow;
            return this;
        }

        public AdaGridColumn Move(int index)
        {
            if (this.col != null)
                this.col.Move(index);
            return this;
        }

        public AdaGridColumn Display(bool visible = true)
        {
            if (this.col != null)
                this.col.Visible = visible;
            return this;
        }
    }
}
