// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGridBase): the data model -
// rows, columns, cell values, DataTable binding, subtotals and the editing cycle. Drawing and
// mouse/keyboard handling are in C1FlexGridBase.View.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Grid with fixed rows/columns at the top/left (row 0 shows the column captions), optional
    /// two-way binding to a DataTable/DataView, a new-row template (AllowAddNew), outline node rows
    /// (Subtotal/Tree) and in-place editing.
    /// </summary>
    public partial class C1FlexGridBase : Control, ISupportInitialize
    {
        private readonly RowCollection rows;
        private readonly ColumnCollection cols;
        private readonly CellStyleCollection styles;
        private readonly GridTree tree;

        private object dataSource;
        private DataView view;
        private DataRow pendingNew;
        private Row templateRow;
        private bool allowAddNew;

        private int row = -1;
        private int col = -1;
        private int rowSel = -1;
        private int colSel = -1;

        private bool redraw = true;
        private int initDepth;
        private string columnInfo;

        private Control activeEditor;
        private Control pendingEditor;
        private GridTextBox defaultEditor;
        private Row editRow;
        private Column editCol;
        private string editOriginal;
        private bool editAddedRow;
        private bool finishing;
        private System.Drawing.Rectangle externalBounds;
        private bool externalVisible;
        private bool externalAddedToGrid;

        public C1FlexGridBase()
        {
            styles = new CellStyleCollection(this);
            rows = new RowCollection(this);
            cols = new ColumnCollection(this);
            tree = new GridTree(this);
            for (int i = 0; i < 50; i++)
            {
                rows.List.Add(new Row(this));
            }
            for (int i = 0; i < 10; i++)
            {
                cols.List.Add(new Column(this));
            }
            Renumber();
            row = rowSel = 1;
            col = colSel = 1;
            AllowEditing = true;
            AllowSorting = AllowSortingEnum.SingleColumn;
            KeyActionEnter = KeyActionEnum.MoveDown;
            KeyActionTab = KeyActionEnum.None;
            ScrollBars = ScrollBars.Both;
            InitView();
        }

        #region Events

        /// <summary>Before the editor opens; Row/Col are already the edited cell. Cancel blocks editing.</summary>
        public event RowColEventHandler StartEdit;

        /// <summary>After an edited value went into the cell (and the bound DataRow), before Enter/Tab move on.</summary>
        public event RowColEventHandler AfterEdit;

        /// <summary>After the new-row template became a data row (bound: a DataRow added to the table).</summary>
        public event RowColEventHandler AfterAddRow;

        /// <summary>KeyDown inside the active cell editor.</summary>
        public event KeyEditEventHandler KeyDownEdit;

        /// <summary>After every DataSource assignment and every reset of the bound view.</summary>
        public event ListChangedEventHandler AfterDataRefresh;

        protected virtual void OnStartEdit(RowColEventArgs e)
        {
            StartEdit?.Invoke(this, e);
        }

        protected virtual void OnAfterEdit(RowColEventArgs e)
        {
            AfterEdit?.Invoke(this, e);
        }

        protected virtual void OnAfterAddRow(RowColEventArgs e)
        {
            AfterAddRow?.Invoke(this, e);
        }

        protected virtual void OnKeyDownEdit(KeyEditEventArgs e)
        {
            KeyDownEdit?.Invoke(this, e);
        }

        protected virtual void OnAfterDataRefresh(ListChangedEventArgs e)
        {
            AfterDataRefresh?.Invoke(this, e);
        }

        #endregion

        #region Settings

        public bool AllowAddNew
        {
            get { return allowAddNew; }
            set
            {
                allowAddNew = value;
                UpdateTemplate();
            }
        }

        public bool AllowDelete { get; set; }

        public bool AllowEditing { get; set; }

        public AllowDraggingEnum AllowDragging { get; set; }

        public AllowSortingEnum AllowSorting { get; set; }

        private AllowMergingEnum allowMerging;

        public AllowMergingEnum AllowMerging
        {
            get { return allowMerging; }
            set { allowMerging = value; InvalidateGrid(false); }
        }

        public bool AutoClipboard { get; set; }

        public AutoSearchEnum AutoSearch { get; set; }

        public DragModeEnum DragMode { get; set; }

        public DrawModeEnum DrawMode { get; set; }

        public EditFlags EditOptions { get; set; }

        public KeyActionEnum KeyActionEnter { get; set; }

        public KeyActionEnum KeyActionTab { get; set; }

        public SelectionModeEnum SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; rowSel = row; colSel = col; InvalidateGrid(false); }
        }

        private SelectionModeEnum selectionMode;

        public bool ShowCellLabels { get; set; }

        /// <summary>Kept as given (the designer's style resources are not part of the program).</summary>
        public string StyleInfo { get; set; }

        /// <summary>
        /// Designer layout "count,fixed,...,Columns:i{Width:w;Name:"n";Caption:"c";Visible:False;Style:"TextAlign:x;";}\t...".
        /// </summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                ApplyColumnInfo(value);
            }
        }

        /// <summary>False suspends drawing; true draws the grid again.</summary>
        public bool Redraw
        {
            get { return redraw; }
            set
            {
                redraw = value;
                if (value)
                {
                    InvalidateGrid(true);
                }
            }
        }

        public RowCollection Rows
        {
            get { return rows; }
        }

        public ColumnCollection Cols
        {
            get { return cols; }
        }

        public CellStyleCollection Styles
        {
            get { return styles; }
        }

        public GridTree Tree
        {
            get { return tree; }
        }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0)
            {
                initDepth--;
            }
            InvalidateGrid(true);
        }

        private void ApplyColumnInfo(string info)
        {
            if (string.IsNullOrEmpty(info))
            {
                return;
            }
            Match head = Regex.Match(info, @"^\s*(\d+)\s*,\s*(\d+)");
            if (head.Success)
            {
                SetColCount(int.Parse(head.Groups[1].Value, CultureInfo.InvariantCulture));
                SetFixedCols(int.Parse(head.Groups[2].Value, CultureInfo.InvariantCulture));
            }
            foreach (Match cm in Regex.Matches(info, @"(\d+)\{(.*?)\}\t"))
            {
                int index = int.Parse(cm.Groups[1].Value, CultureInfo.InvariantCulture);
                if (index >= cols.Count)
                {
                    continue;
                }
                Column c = cols.List[index];
                foreach (Match p in Regex.Matches(cm.Groups[2].Value, "(\\w+):(\"[^\"]*\"|[^;]*);"))
                {
                    string key = p.Groups[1].Value;
                    string val = p.Groups[2].Value.Trim('"');
                    int n;
                    bool b;
                    // Only Width, Name, Caption, Visible, AllowEditing and the TextAlign part of
                    // Style are applied; this stub ignores other keys the designer writes, such as
                    // DataType or Format, unlike C1FlexGrid, which restores them from the layout
                    // string.
                    switch (key)
                    {
                        case "Width":
                            if (int.TryParse(val, out n)) c.Width = n;
                            break;
                        case "Name":
                            c.Name = val;
                            break;
                        case "Caption":
                            c.Caption = val;
                            break;
                        case "Visible":
                            if (bool.TryParse(val, out b)) c.Visible = b;
                            break;
                        case "AllowEditing":
                            if (bool.TryParse(val, out b)) c.AllowEditing = b;
                            break;
                        case "Style":
                            Match ta = Regex.Match(val, @"TextAlign:(\w+)");
                            TextAlignEnum align;
                            if (ta.Success && Enum.TryParse(ta.Groups[1].Value, out align)) c.TextAlign = align;
                            break;
                    }
                }
            }
        }

        #endregion

        #region Cursor and selection

        /// <summary>Current row (absolute index, fixed rows included); -1 for none.</summary>
        public int Row
        {
            get { return row; }
            set { Select(value, value < 0 ? col : (col < 0 && cols.Count > cols.fixedCount ? cols.fixedCount : col), false, true); }
        }

        /// <summary>Current column (absolute index, fixed columns included); -1 for none.</summary>
        public int Col
        {
            get { return col; }
            set { Select(row, value, false, true); }
        }

        internal void Select(int r, int c, bool extend, bool show)
        {
            if (r < -1 || r >= rows.Count)
            {
                throw new ArgumentOutOfRangeException("Row", r, "Chỉ số dòng ngoài lưới.");
            }
            if (c < -1 || c >= cols.Count)
            {
                throw new ArgumentOutOfRangeException("Col", c, "Chỉ số cột ngoài lưới.");
            }
            if (activeEditor != null && (editRow.index != r || editCol.index != c))
            {
                FinishEditing(false);
            }
            bool rowChanged = r != row;
            row = r;
            col = c;
            if (!extend || rowSel < 0 || colSel < 0)
            {
                rowSel = r;
                colSel = c;
            }
            if (rowChanged)
            {
                TryCommitPending();
            }
            if (show && r >= 0 && c >= 0)
            {
                ShowCell(r, c);
            }
            InvalidateGrid(false);
        }

        internal bool IsRowSelected(int i)
        {
            if (row < 0 || i < 0)
            {
                return false;
            }
            if (selectionMode == SelectionModeEnum.ColumnRange)
            {
                return i >= rows.fixedCount && col >= 0;
            }
            int a = Math.Min(row, rowSel < 0 ? row : rowSel);
            int b = Math.Max(row, rowSel < 0 ? row : rowSel);
            if (selectionMode == SelectionModeEnum.Cell || selectionMode == SelectionModeEnum.Row)
            {
                a = b = row;
            }
            return i >= a && i <= b;
        }

        internal bool IsColSelected(int j)
        {
            if (col < 0 || j < 0)
            {
                return false;
            }
            if (selectionMode == SelectionModeEnum.Row || selectionMode == SelectionModeEnum.RowRange)
            {
                return j >= cols.fixedCount && row >= 0;
            }
            int a = Math.Min(col, colSel < 0 ? col : colSel);
            int b = Math.Max(col, colSel < 0 ? col : colSel);
            if (selectionMode == SelectionModeEnum.Cell)
            {
                a = b = col;
            }
            return j >= a && j <= b;
        }

        internal bool IsCellSelected(int i, int j)
        {
            return i >= rows.fixedCount && j >= cols.fixedCount && IsRowSelected(i) && IsColSelected(j);
        }

        #endregion

        #region Cell values

        public object this[int row, int col]
        {
            get { return GetCellValue(rows.List[row], cols.List[col]); }
            set { SetCellValue(row, col, value); }
        }

        public object this[int row, string colName]
        {
            get { return this[row, ColIndex(colName)]; }
            set { this[row, ColIndex(colName)] = value; }
        }

        private int ColIndex(string name)
        {
            int i = cols.IndexOf(name);
            if (i < 0)
            {
                throw new ArgumentException("Lưới không có cột '" + name + "'.", "colName");
            }
            return i;
        }

        private bool IsHeader(Row r)
        {
            return r.index == 0 && rows.fixedCount > 0;
        }

        private static bool IsBound(Row r, Column c)
        {
            return r.node == null && r.DataRow != null && c.DataColumn != null && c.DataColumn.Table == r.DataRow.Table;
        }

        /// <summary>Raw value: the DataRow field (DBNull for NULL) for bound cells, the stored object otherwise.</summary>
        internal object GetCellValue(Row r, Column c)
        {
            if (IsHeader(r))
            {
                return c.Caption;
            }
            if (IsBound(r, c))
            {
                if (r.DataRow.RowState == DataRowState.Deleted)
                {
                    return null;
                }
                return r.DataRow[c.DataColumn];
            }
            object v;
            return r.Values != null && r.Values.TryGetValue(c, out v) ? v : null;
        }

        private void SetCellValue(int ri, int ci, object value)
        {
            Row r = rows.List[ri];
            Column c = cols.List[ci];
            if (IsHeader(r))
            {
                c.Caption = value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
                return;
            }
            if (r == templateRow)
            {
                AddRowFromTemplate();
            }
            if (IsBound(r, c))
            {
                r.DataRow[c.DataColumn] = ConvertValue(value, c.DataColumn.DataType);
                if (r.DataRow == pendingNew)
                {
                    TryCommitPending();
                }
            }
            else
            {
                if (r.node == null && c.DataType != null)
                {
                    value = ConvertValue(value, c.DataType);
                }
                if (r.Values == null)
                {
                    r.Values = new Dictionary<Column, object>();
                }
                r.Values[c] = value;
            }
            InvalidateGrid(false);
        }

        /// <summary>Converts a value to a column type; null, DBNull and blank text become DBNull.</summary>
        internal static object ConvertValue(object v, Type t)
        {
            if (v == null || v is DBNull)
            {
                return DBNull.Value;
            }
            if (t == null || t == typeof(object) || t.IsInstanceOfType(v))
            {
                return v;
            }
            if (t == typeof(string))
            {
                return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            string s = v as string;
            if (s != null)
            {
                s = s.Trim();
                if (s.Length == 0)
                {
                    return DBNull.Value;
                }
                if (t == typeof(bool))
                {
                    if (s == "1") return true;
                    if (s == "0") return false;
                    return bool.Parse(s);
                }
                if (t == typeof(DateTime))
                {
                    DateTime d;
                    if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
                    return DateTime.Parse(s, CultureInfo.InvariantCulture);
                }
                if (t == typeof(Guid))
                {
                    return new Guid(s);
                }
                if (t == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
                }
                if (t.IsPrimitive || t == typeof(decimal))
                {
                    decimal dec;
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out dec))
                    {
                        dec = decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
                    }
                    return Convert.ChangeType(dec, t, CultureInfo.InvariantCulture);
                }
            }
            return Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
        }

        #endregion

        #region Rows and columns

        internal void Renumber()
        {
            for (int i = 0; i < rows.List.Count; i++)
            {
                rows.List[i].index = i;
            }
            for (int i = 0; i < cols.List.Count; i++)
            {
                cols.List[i].index = i;
            }
        }

        private int BodyEnd
        {
            get { return templateRow != null ? rows.List.Count - 1 : rows.List.Count; }
        }

        internal Row InsertRow(int index, int? nodeLevel)
        {
            int end = BodyEnd;
            if (index > rows.List.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            if (index < 0 || index > end)
            {
                // The new-row template stays the last row.
                index = end;
            }
            Row r = new Row(this);
            if (nodeLevel.HasValue)
            {
                r.node = new Node(r, nodeLevel.Value);
            }
            Row cur = CursorRow;
            rows.List.Insert(index, r);
            Renumber();
            RestoreCursor(cur);
            InvalidateGrid(true);
            return r;
        }

        internal void RemoveRow(int index)
        {
            Row r = rows.List[index];
            if (r == templateRow)
            {
                return;
            }
            if (activeEditor != null && editRow == r)
            {
                FinishEditing(true);
                if (r.index < 0)
                {
                    return;
                }
            }
            if (r.node == null && r.DataRow != null)
            {
                DataRow dr = r.DataRow;
                if (dr == pendingNew)
                {
                    pendingNew = null;
                }
                else if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    dr.Delete();
                }
            }
            if (r.index >= 0)
            {
                RemoveListRow(r);
            }
        }

        private void RemoveListRow(Row r)
        {
            int index = r.index;
            Row cur = CursorRow;
            rows.List.RemoveAt(index);
            r.index = -1;
            if (r == templateRow)
            {
                templateRow = null;
            }
            if (index < rows.fixedCount)
            {
                rows.fixedCount--;
            }
            Renumber();
            if (cur == r)
            {
                int n = Math.Min(index, rows.List.Count - 1);
                row = rowSel = n >= rows.fixedCount ? n : (rows.List.Count > rows.fixedCount ? rows.fixedCount : -1);
            }
            else
            {
                RestoreCursor(cur);
            }
            InvalidateGrid(true);
        }

        private Row CursorRow
        {
            get { return row >= 0 && row < rows.List.Count ? rows.List[row] : null; }
        }

        private void RestoreCursor(Row cur)
        {
            if (cur == null)
            {
                if (row >= rows.List.Count)
                {
                    row = rowSel = rows.List.Count - 1;
                }
                return;
            }
            if (cur.index >= 0)
            {
                row = rowSel = cur.index;
            }
            else
            {
                int n = Math.Min(row, rows.List.Count - 1);
                row = rowSel = n >= rows.fixedCount ? n : (rows.List.Count > rows.fixedCount ? rows.fixedCount : -1);
            }
        }

        internal void SetRowCount(int n)
        {
            if (n < 0)
            {
                throw new ArgumentOutOfRangeException("Count");
            }
            while (rows.List.Count < n)
            {
                InsertRow(-1, null);
            }
            while (rows.List.Count > n)
            {
                RemoveListRow(rows.List[rows.List.Count - 1]);
            }
        }

        internal void SetFixedRows(int n)
        {
            if (n < 0)
            {
                throw new ArgumentOutOfRangeException("Fixed");
            }
            while (rows.List.Count < n)
            {
                rows.List.Insert(0, new Row(this));
            }
            rows.fixedCount = n;
            Renumber();
            if (row >= 0 && row < n)
            {
                row = rowSel = rows.List.Count > n ? n : -1;
            }
            InvalidateGrid(true);
        }

        internal void SetColCount(int n)
        {
            if (n < 0)
            {
                throw new ArgumentOutOfRangeException("Count");
            }
            while (cols.List.Count < n)
            {
                cols.List.Add(new Column(this));
            }
            while (cols.List.Count > n)
            {
                cols.List[cols.List.Count - 1].index = -1;
                cols.List.RemoveAt(cols.List.Count - 1);
            }
            if (cols.fixedCount > n)
            {
                cols.fixedCount = n;
            }
            Renumber();
            if (col >= n)
            {
                col = colSel = n - 1;
            }
            InvalidateGrid(true);
        }

        internal void SetFixedCols(int n)
        {
            if (n < 0)
            {
                throw new ArgumentOutOfRangeException("Fixed");
            }
            while (cols.List.Count < n)
            {
                cols.List.Add(new Column(this));
            }
            cols.fixedCount = n;
            Renumber();
            if (col >= 0 && col < n)
            {
                col = colSel = cols.List.Count > n ? n : -1;
            }
            InvalidateGrid(true);
        }

        internal void MoveColumn(Column c, int indexNew)
        {
            if (c.index < 0 || indexNew < 0 || indexNew >= cols.List.Count)
            {
                throw new ArgumentOutOfRangeException("indexNew");
            }
            cols.List.RemoveAt(c.index);
            cols.List.Insert(indexNew, c);
            Renumber();
            InvalidateGrid(true);
        }

        private void UpdateTemplate()
        {
            if (allowAddNew && templateRow == null)
            {
                templateRow = new Row(this);
                rows.List.Add(templateRow);
                Renumber();
                InvalidateGrid(true);
            }
            else if (!allowAddNew && templateRow != null)
            {
                if (activeEditor != null && editRow == templateRow)
                {
                    FinishEditing(true);
                }
                RemoveListRow(templateRow);
            }
        }

        /// <summary>Turns the new-row template into a data row (a DataRow added to the bound table).</summary>
        private Row AddRowFromTemplate()
        {
            Row r = templateRow;
            templateRow = null;
            if (view != null)
            {
                DataTable t = view.Table;
                DataRow dr = t.NewRow();
                r.DataRow = dr;
                try
                {
                    t.Rows.Add(dr);
                }
                catch (Exception)
                {
                    // The table refuses the row as it is (constraints); it is added once its cells allow it.
                    pendingNew = dr;
                }
            }
            if (allowAddNew && templateRow == null)
            {
                templateRow = new Row(this);
                rows.List.Add(templateRow);
                Renumber();
            }
            InvalidateGrid(true);
            return r;
        }

        private void TryCommitPending()
        {
            DataRow dr = pendingNew;
            if (dr == null || dr.RowState != DataRowState.Detached)
            {
                pendingNew = null;
                return;
            }
            try
            {
                pendingNew = null;
                dr.Table.Rows.Add(dr);
            }
            catch (Exception)
            {
                pendingNew = dr;
            }
        }

        #endregion

        #region Binding

        /// <summary>
        /// A DataTable (bound through its DefaultView) or a DataView. Setting it makes one column per
        /// DataColumn after the fixed columns and one row per row of the view after the fixed rows,
        /// then raises AfterDataRefresh. The getter returns the object that was set.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (activeEditor != null)
                {
                    FinishEditing(true);
                }
                if (view != null)
                {
                    view.ListChanged -= OnViewListChanged;
                }
                dataSource = value;
                pendingNew = null;
                view = value as DataView;
                if (view == null && value is IListSource)
                {
                    view = ((IListSource)value).GetList() as DataView;
                }
                if (view != null)
                {
                    view.ListChanged += OnViewListChanged;
                }
                sortColumn = null;
                RebuildColumns();
                RebuildRows(RebuildMode.NewSource);
                row = rowSel = BodyEnd > rows.fixedCount ? rows.fixedCount : -1;
                if (col < cols.fixedCount || col >= cols.List.Count)
                {
                    col = colSel = cols.List.Count > cols.fixedCount ? cols.fixedCount : -1;
                }
                ResetScroll();
                InvalidateGrid(true);
                OnAfterDataRefresh(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        private void RebuildColumns()
        {
            for (int i = cols.List.Count - 1; i >= cols.fixedCount; i--)
            {
                cols.List[i].index = -1;
                cols.List.RemoveAt(i);
            }
            if (view != null)
            {
                foreach (DataColumn dc in view.Table.Columns)
                {
                    Column c = new Column(this);
                    c.DataColumn = dc;
                    c.Name = dc.ColumnName;
                    c.Caption = dc.Caption;
                    cols.List.Add(c);
                }
            }
            Renumber();
        }

        private enum RebuildMode
        {
            NewSource,
            Reset,
            Changed
        }

        private void OnViewListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    InvalidateGrid(false);
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    if (activeEditor != null)
                    {
                        FinishEditing(true);
                    }
                    RebuildColumns();
                    RebuildRows(RebuildMode.Reset);
                    OnAfterDataRefresh(e);
                    break;
                case ListChangedType.Reset:
                    RebuildRows(RebuildMode.Reset);
                    OnAfterDataRefresh(e);
                    break;
                case ListChangedType.ItemAdded:
                    if (!AddedAtEnd(e.NewIndex))
                    {
                        RebuildRows(RebuildMode.Changed);
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    if (!RemovedDeletedRow())
                    {
                        RebuildRows(RebuildMode.Changed);
                    }
                    break;
                default:
                    RebuildRows(RebuildMode.Changed);
                    break;
            }
        }

        /// <summary>Quick path for a row added at the end of the view (the usual case).</summary>
        private bool AddedAtEnd(int newIndex)
        {
            if (pendingNew != null || newIndex < 0 || newIndex != view.Count - 1)
            {
                return false;
            }
            DataRow dr = view[newIndex].Row;
            int lastBound = -1;
            for (int i = BodyEnd - 1; i >= rows.fixedCount; i--)
            {
                Row r = rows.List[i];
                if (r.node == null && r.DataRow != null)
                {
                    lastBound = i;
                    break;
                }
            }
            if (lastBound < 0 || rows.List[lastBound].DataRow != dr)
            {
                DataRow prev = newIndex > 0 ? view[newIndex - 1].Row : null;
                if (lastBound >= 0 ? rows.List[lastBound].DataRow != prev : prev != null)
                {
                    return false;
                }
                Row cur = CursorRow;
                rows.List.Insert(lastBound >= 0 ? lastBound + 1 : BodyEnd, NewBoundRow(dr));
                Renumber();
                RestoreCursor(cur);
            }
            if (allowAddNew && templateRow == null)
            {
                templateRow = new Row(this);
                rows.List.Add(templateRow);
                Renumber();
            }
            InvalidateGrid(true);
            return true;
        }

        /// <summary>Quick path for a deleted DataRow: drops its grid row.</summary>
        private bool RemovedDeletedRow()
        {
            if (pendingNew != null)
            {
                return false;
            }
            Row found = null;
            for (int i = rows.fixedCount; i < rows.List.Count; i++)
            {
                Row r = rows.List[i];
                if (r.node == null && r.DataRow != null &&
                    (r.DataRow.RowState == DataRowState.Deleted || r.DataRow.RowState == DataRowState.Detached))
                {
                    if (found != null)
                    {
                        return false;
                    }
                    found = r;
                }
            }
            if (found == null)
            {
                return false;
            }
            if (activeEditor != null && editRow == found)
            {
                FinishEditing(true);
            }
            if (found.index >= 0)
            {
                RemoveListRow(found);
            }
            return true;
        }

        internal DataRowView ViewOf(DataRow dr)
        {
            if (view != null)
            {
                foreach (DataRowView v in view)
                {
                    if (v.Row == dr)
                    {
                        return v;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Brings the rows in line with the view. NewSource makes new rows; Reset keeps the Row objects
        /// of rows still present but drops unbound rows (subtotal nodes); Changed keeps everything
        /// and only adds/removes the rows that changed.
        /// </summary>
        private void RebuildRows(RebuildMode mode)
        {
            Row cur = CursorRow;
            int oldRow = row;
            List<DataRow> want = new List<DataRow>();
            if (view != null)
            {
                foreach (DataRowView v in view)
                {
                    want.Add(v.Row);
                }
            }
            if (pendingNew != null)
            {
                if (pendingNew.RowState == DataRowState.Detached)
                {
                    want.Add(pendingNew);
                }
                else
                {
                    pendingNew = null;
                }
            }
            Dictionary<DataRow, int> pos = new Dictionary<DataRow, int>(want.Count);
            for (int i = 0; i < want.Count; i++)
            {
                pos[want[i]] = i;
            }

            while (rows.List.Count < rows.fixedCount)
            {
                rows.List.Add(new Row(this));
            }
            List<Row> body = new List<Row>();
            for (int i = rows.fixedCount; i < rows.List.Count; i++)
            {
                if (rows.List[i] != templateRow)
                {
                    body.Add(rows.List[i]);
                }
            }

            bool ordered = mode == RebuildMode.Changed;
            if (ordered)
            {
                int last = -1;
                foreach (Row r in body)
                {
                    int p;
                    if (r.node == null && r.DataRow != null && pos.TryGetValue(r.DataRow, out p))
                    {
                        if (p < last)
                        {
                            ordered = false;
                            break;
                        }
                        last = p;
                    }
                }
            }

            List<Row> result = new List<Row>(want.Count);
            if (ordered)
            {
                int next = 0;
                int afterLastBound = -1;
                foreach (Row r in body)
                {
                    int p;
                    if (r.node != null || r.DataRow == null)
                    {
                        result.Add(r);
                        continue;
                    }
                    if (!pos.TryGetValue(r.DataRow, out p))
                    {
                        continue;
                    }
                    while (next < p)
                    {
                        result.Add(NewBoundRow(want[next++]));
                    }
                    result.Add(r);
                    next = p + 1;
                    afterLastBound = result.Count;
                }
                List<Row> tail = new List<Row>();
                while (next < want.Count)
                {
                    tail.Add(NewBoundRow(want[next++]));
                }
                result.InsertRange(afterLastBound >= 0 ? afterLastBound : result.Count, tail);
            }
            else
            {
                Dictionary<DataRow, Row> existing = new Dictionary<DataRow, Row>();
                if (mode != RebuildMode.NewSource)
                {
                    foreach (Row r in body)
                    {
                        if (r.node == null && r.DataRow != null)
                        {
                            existing[r.DataRow] = r;
                        }
                    }
                }
                foreach (DataRow dr in want)
                {
                    Row r;
                    result.Add(existing.TryGetValue(dr, out r) ? r : NewBoundRow(dr));
                }
            }

            List<Row> all = new List<Row>(rows.fixedCount + result.Count + 1);
            for (int i = 0; i < rows.fixedCount; i++)
            {
                all.Add(rows.List[i]);
            }
            all.AddRange(result);
            if (mode == RebuildMode.NewSource && templateRow != null)
            {
                templateRow = new Row(this);
            }
            if (allowAddNew)
            {
                if (templateRow == null)
                {
                    templateRow = new Row(this);
                }
                all.Add(templateRow);
            }
            else
            {
                templateRow = null;
            }
            foreach (Row r in rows.List)
            {
                r.index = -1;
            }
            rows.List.Clear();
            rows.List.AddRange(all);
            Renumber();

            if (mode != RebuildMode.NewSource)
            {
                if (cur != null && cur.index >= 0)
                {
                    row = rowSel = cur.index;
                }
                else if (oldRow >= 0)
                {
                    int n = Math.Min(oldRow, rows.List.Count - 1);
                    row = rowSel = n >= rows.fixedCount ? n : (rows.List.Count > rows.fixedCount ? rows.fixedCount : -1);
                }
                if (activeEditor != null && editRow.index < 0)
                {
                    FinishEditing(true);
                }
            }
            InvalidateGrid(true);
        }

        private Row NewBoundRow(DataRow dr)
        {
            Row r = new Row(this);
            r.DataRow = dr;
            return r;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null)
            {
                view.ListChanged -= OnViewListChanged;
                view = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Subtotals

        /// <summary>
        /// Inserts a node row of the given level above each group of data rows; a group ends where the
        /// value of column groupOn, or of a scrollable column left of it, changes (groupOn &lt; 0: one
        /// group). The caption ("{0}" = group value) goes into Tree.Column when it is set, else into
        /// groupOn (the first scrollable column when groupOn &lt; 0); the aggregate of column totalOn goes
        /// into totalOn. AggregateEnum.Clear removes all nodes.
        /// </summary>
        public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn, string caption)
        {
            Subtotal(function, level, groupOn < 0 ? -1 : Math.Min(cols.fixedCount, groupOn), groupOn, totalOn, caption);
        }

        /// <summary>As Subtotal, with the group ending where any column from groupFrom to groupTo changes.</summary>
        public void Subtotal(AggregateEnum function, int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            Row cur = CursorRow;
            if (function == AggregateEnum.Clear)
            {
                for (int i = rows.List.Count - 1; i >= rows.fixedCount; i--)
                {
                    if (rows.List[i].node != null)
                    {
                        rows.List[i].index = -1;
                        rows.List.RemoveAt(i);
                    }
                }
                Renumber();
                RestoreCursor(cur);
                InvalidateGrid(true);
                return;
            }
            List<int> starts = new List<int>();
            List<List<Row>> groups = new List<List<Row>>();
            string[] lastKey = null;
            int end = BodyEnd;
            for (int i = rows.fixedCount; i < end; i++)
            {
                Row r = rows.List[i];
                if (r.node != null)
                {
                    if (r.node.Level < level)
                    {
                        lastKey = null;
                    }
                    continue;
                }
                string[] key = GroupKey(r, groupFrom, groupTo);
                if (lastKey == null || !SameKey(key, lastKey))
                {
                    starts.Add(i);
                    groups.Add(new List<Row>());
                    lastKey = key;
                }
                groups[groups.Count - 1].Add(r);
            }
            int captionCol = tree.Column >= 0 && tree.Column < cols.List.Count ? tree.Column : (groupTo >= 0 ? groupTo : cols.fixedCount);
            for (int g = groups.Count - 1; g >= 0; g--)
            {
                int at = starts[g];
                while (at - 1 >= rows.fixedCount && rows.List[at - 1].node != null && rows.List[at - 1].node.Level > level)
                {
                    at--;
                }
                Row n = new Row(this);
                n.node = new Node(n, level);
                n.Values = new Dictionary<Column, object>();
                if (caption != null && captionCol >= 0 && captionCol < cols.List.Count)
                {
                    object gv = groupTo >= 0 && groupTo < cols.List.Count ? GetCellValue(groups[g][0], cols.List[groupTo]) : null;
                    n.Values[cols.List[captionCol]] = string.Format(caption, gv is DBNull ? "" : gv);
                }
                if (function != AggregateEnum.None && totalOn >= 0 && totalOn < cols.List.Count)
                {
                    n.Values[cols.List[totalOn]] = Aggregate(function, groups[g], cols.List[totalOn]);
                }
                rows.List.Insert(at, n);
            }
            Renumber();
            RestoreCursor(cur);
            InvalidateGrid(true);
        }

        private string[] GroupKey(Row r, int from, int to)
        {
            if (to < 0)
            {
                return new string[0];
            }
            from = Math.Max(0, Math.Min(from, to));
            to = Math.Min(to, cols.List.Count - 1);
            string[] key = new string[Math.Max(0, to - from + 1)];
            for (int c = from; c <= to; c++)
            {
                key[c - from] = Convert.ToString(GetCellValue(r, cols.List[c]), CultureInfo.InvariantCulture);
            }
            return key;
        }

        private static bool SameKey(string[] a, string[] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        private object Aggregate(AggregateEnum function, List<Row> group, Column c)
        {
            decimal sum = 0;
            decimal? min = null;
            decimal? max = null;
            int count = 0;
            foreach (Row r in group)
            {
                object v = GetCellValue(r, c);
                if (v == null || v is DBNull)
                {
                    continue;
                }
                decimal d;
                try
                {
                    d = Convert.ToDecimal(v, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    if (function == AggregateEnum.Count)
                    {
                        count++;
                    }
                    continue;
                }
                count++;
                sum += d;
                min = min.HasValue ? Math.Min(min.Value, d) : d;
                max = max.HasValue ? Math.Max(max.Value, d) : d;
            }
            switch (function)
            {
                case AggregateEnum.Sum:
                    return sum;
                case AggregateEnum.Count:
                    return count;
                case AggregateEnum.Average:
                    return count == 0 ? (object)DBNull.Value : sum / count;
                case AggregateEnum.Max:
                    return max.HasValue ? (object)max.Value : DBNull.Value;
                case AggregateEnum.Min:
                    return min.HasValue ? (object)min.Value : DBNull.Value;
            }
            return null;
        }

        #endregion

        #region Cell styles

        /// <summary>Gives one cell its own style (null removes it).</summary>
        public void SetCellStyle(int row, int col, CellStyle style)
        {
            Row r = rows.List[row];
            Column c = cols.List[col];
            if (style == null)
            {
                r.CellStyles?.Remove(c);
            }
            else
            {
                if (r.CellStyles == null)
                {
                    r.CellStyles = new Dictionary<Column, CellStyle>();
                }
                r.CellStyles[c] = style;
            }
            InvalidateGrid(false);
        }

        /// <summary>The style given with SetCellStyle, or null.</summary>
        public CellStyle GetCellStyle(int row, int col)
        {
            Row r = rows.List[row];
            CellStyle s;
            return r.CellStyles != null && r.CellStyles.TryGetValue(cols.List[col], out s) ? s : null;
        }

        #endregion

        #region Editing

        /// <summary>
        /// The control editing the current cell (the built-in TextBox or the control assigned in
        /// StartEdit); null when no cell is being edited. Assign it in StartEdit to edit with another
        /// control (e.g. a ComboBox): its Text is set from the cell and committed back.
        /// </summary>
        public Control Editor
        {
            get { return activeEditor ?? pendingEditor; }
            set
            {
                if (activeEditor == null)
                {
                    pendingEditor = value;
                }
            }
        }

        public bool StartEditing(int row, int col)
        {
            return StartEditingCore(row, col, '\0');
        }

        /// <summary>Starts editing with key as the first typed character ('\0': the cell's text).</summary>
        public bool StartEditing(int row, int col, char key)
        {
            return StartEditingCore(row, col, key);
        }

        private bool CanEdit(int r, int c)
        {
            if (!AllowEditing || r < rows.fixedCount || c < cols.fixedCount || r >= rows.List.Count || c >= cols.List.Count)
            {
                return false;
            }
            Row rr = rows.List[r];
            Column cc = cols.List[c];
            return rr.node == null && rr.AllowEditing && cc.AllowEditing && rr.Visible && cc.Visible;
        }

        internal bool IsBoolCell(Row r, Column c)
        {
            if (IsHeader(r) || r.node != null)
            {
                return false;
            }
            Type t = c.DataType;
            return t == typeof(bool) || (t == null && GetCellValue(r, c) is bool);
        }

        private bool StartEditingCore(int r, int c, char key)
        {
            if (activeEditor != null)
            {
                FinishEditing(false);
            }
            if (r < 0 || r >= rows.List.Count || c < 0 || c >= cols.List.Count)
            {
                return false;
            }
            Select(r, c, false, true);
            if (!CanEdit(r, c))
            {
                return false;
            }
            Row rowObj = rows.List[r];
            Column colObj = cols.List[c];
            if (IsBoolCell(rowObj, colObj))
            {
                return false;
            }
            bool added = false;
            if (rowObj == templateRow)
            {
                AddRowFromTemplate();
                added = true;
                OnAfterAddRow(new RowColEventArgs(rowObj.index, colObj.index));
                if (rowObj.index < 0)
                {
                    return false;
                }
                if (row != rowObj.index || col != colObj.index)
                {
                    Select(rowObj.index, colObj.index, false, true);
                }
            }
            pendingEditor = null;
            RowColEventArgs e = new RowColEventArgs(rowObj.index, colObj.index);
            OnStartEdit(e);
            Control ed = pendingEditor;
            pendingEditor = null;
            if (e.Cancel || rowObj.index < 0 || colObj.index < 0)
            {
                return false;
            }
            if (ed == null)
            {
                if (defaultEditor == null)
                {
                    defaultEditor = new GridTextBox();
                    defaultEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    defaultEditor.Visible = false;
                    Controls.Add(defaultEditor);
                }
                ed = defaultEditor;
            }
            else
            {
                externalBounds = ed.Bounds;
                externalVisible = ed.Visible;
                externalAddedToGrid = ed.Parent == null;
                if (externalAddedToGrid)
                {
                    Controls.Add(ed);
                }
            }
            editRow = rowObj;
            editCol = colObj;
            editAddedRow = added;
            editOriginal = EditText(rowObj, colObj);
            activeEditor = ed;
            PositionEditor();
            if (key != '\0' && !char.IsControl(key))
            {
                ed.Text = key.ToString();
            }
            else
            {
                ed.Text = editOriginal;
            }
            ed.KeyDown += EditorKeyDown;
            ed.Leave += EditorLeave;
            ed.PreviewKeyDown += EditorPreviewKeyDown;
            ed.Visible = true;
            if (ed != defaultEditor)
            {
                ed.BringToFront();
            }
            ed.Focus();
            TextBox tb = ed as TextBox;
            if (tb != null)
            {
                if (key != '\0' && !char.IsControl(key))
                {
                    tb.SelectionStart = tb.TextLength;
                    tb.SelectionLength = 0;
                }
                else
                {
                    tb.SelectAll();
                }
            }
            return true;
        }

        private string EditText(Row r, Column c)
        {
            object v = GetCellValue(r, c);
            if (v == null || v is DBNull)
            {
                return "";
            }
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Ends editing: the editor text goes into the cell (and the bound DataRow) and AfterEdit is
        /// raised; cancel drops the text (and a row just added through the template).
        /// </summary>
        public void FinishEditing(bool cancel)
        {
            if (activeEditor == null || finishing)
            {
                return;
            }
            finishing = true;
            Control ed = activeEditor;
            Row r = editRow;
            Column c = editCol;
            string text = ed.Text;
            bool hadFocus = ed.ContainsFocus;
            try
            {
                activeEditor = null;
                ed.KeyDown -= EditorKeyDown;
                ed.Leave -= EditorLeave;
                ed.PreviewKeyDown -= EditorPreviewKeyDown;
                if (ed == defaultEditor)
                {
                    ed.Visible = false;
                }
                else
                {
                    ed.Bounds = externalBounds;
                    ed.Visible = externalVisible;
                    if (externalAddedToGrid)
                    {
                        Controls.Remove(ed);
                    }
                }
                if (hadFocus && CanFocus)
                {
                    Focus();
                }
            }
            finally
            {
                finishing = false;
            }
            if (r.index < 0 || c.index < 0)
            {
                return;
            }
            if (cancel)
            {
                if (editAddedRow && r.DataRow != null && r.DataRow.RowState == DataRowState.Added)
                {
                    RemoveRow(r.index);
                }
                InvalidateGrid(false);
                return;
            }
            if (text != editOriginal)
            {
                try
                {
                    SetCellValue(r.index, c.index, text);
                }
                catch (Exception)
                {
                    // Text the column type cannot take leaves the cell as it was.
                    InvalidateGrid(false);
                    return;
                }
            }
            if (r.DataRow != null && r.DataRow == pendingNew)
            {
                TryCommitPending();
            }
            OnAfterEdit(new RowColEventArgs(r.index, c.index));
            InvalidateGrid(false);
        }

        /// <summary>Flips a bool cell: StartEdit (cancellable), the new value, AfterEdit.</summary>
        internal void ToggleBoolCell(int r, int c)
        {
            if (!CanEdit(r, c))
            {
                return;
            }
            Row rowObj = rows.List[r];
            Column colObj = cols.List[c];
            if (rowObj == templateRow)
            {
                AddRowFromTemplate();
                OnAfterAddRow(new RowColEventArgs(rowObj.index, colObj.index));
                if (rowObj.index < 0)
                {
                    return;
                }
            }
            RowColEventArgs e = new RowColEventArgs(rowObj.index, colObj.index);
            pendingEditor = null;
            OnStartEdit(e);
            pendingEditor = null;
            if (e.Cancel || rowObj.index < 0)
            {
                return;
            }
            object v = GetCellValue(rowObj, colObj);
            bool on = v is bool && (bool)v;
            SetCellValue(rowObj.index, colObj.index, !on);
            OnAfterEdit(new RowColEventArgs(rowObj.index, colObj.index));
        }

        private void EditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Tab:
                case Keys.Escape:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            if (sender == activeEditor && !finishing)
            {
                FinishEditing(false);
            }
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (sender != activeEditor)
            {
                return;
            }
            KeyEditEventArgs ke = new KeyEditEventArgs(editRow.index, editCol.index, e.KeyData);
            OnKeyDownEdit(ke);
            if (ke.Handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = ke.SuppressKeyPress;
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = e.SuppressKeyPress = true;
                    FinishEditing(false);
                    MoveBy(KeyActionEnter, false);
                    break;
                case Keys.Tab:
                    e.Handled = e.SuppressKeyPress = true;
                    FinishEditing(false);
                    if (KeyActionTab == KeyActionEnum.None)
                    {
                        LeaveGrid(!e.Shift);
                    }
                    else
                    {
                        MoveBy(KeyActionTab, e.Shift);
                    }
                    break;
                case Keys.Escape:
                    e.Handled = e.SuppressKeyPress = true;
                    FinishEditing(true);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (sender is TextBox)
                    {
                        e.Handled = true;
                        FinishEditing(false);
                        MoveCursor(e.KeyCode == Keys.Up ? -1 : 1, 0, false);
                    }
                    break;
            }
        }

        /// <summary>The built-in editor; keeps Enter, Tab and Escape for the grid.</summary>
        private sealed class GridTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Tab:
                    case Keys.Escape:
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        #endregion
    }
}
