/*
 * Wraps a TextBox in AdaInputBase and suggests rows of aaLoadData while the user types. When
 * aaAutoFilter is on, each edit clears the chosen item and matches the trimmed text against each
 * row's code and name, ignoring case and accents. The matches go into a ListView placed on the
 * parent form just under the box. Choosing a row (Enter, a click, or Enter with no list open)
 * copies its Code, Name and Field3 and writes the display text through SetText. The settingText
 * flag keeps that write from clearing the choice again. Key events are passed on through aaKeyDown
 * and aaKeyUp, and Enter on a chosen item can move focus to the next control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Labelled text box that suggests items of a code/name table (<see cref="aaLoadData"/>, columns
    /// Code, Name and optionally Field3..Field5) while the user types. Up/Down move in the list,
    /// Enter or a click takes an item, Esc closes the list. The chosen item is read through
    /// <see cref="aaValueCode"/>, <see cref="aaValueName"/> and <see cref="aaField3"/>.
    /// </summary>
    public class AdaAutoCompleteTextBox : AdaInputBase
    {
        public delegate void aaKeyDownHandler(object sender, KeyEventArgs e);
        public delegate void aaKeyUpHandler(object sender, KeyEventArgs e);

        public event aaKeyDownHandler aaKeyDown;
        public event aaKeyUpHandler aaKeyUp;

        /// <summary>
        /// Field indexes follow this order: 0 Code, 1 Name, 2 Field3, 3 Field4, 4 Field5.
        /// </summary>
        private static readonly string[] FieldNames = { "Code", "Name", "Field3", "Field4", "Field5" };

        private readonly TextBox txt;
        private ListView lst;
        private DataTable data;
        private string valueCode = "";
        private string valueName = "";
        private string field3 = "";
        /// <summary>
        /// True only while SetText writes txt.Text, so Txt_TextChanged ignores text set by code and
        /// keeps the chosen item.
        /// </summary>
        private bool settingText;

        public AdaAutoCompleteTextBox()
        {
            txt = new TextBox();
            txt.TextChanged += Txt_TextChanged;
            txt.KeyDown += Txt_KeyDown;
            txt.KeyUp += Txt_KeyUp;
            txt.Enter += Txt_Enter;
            txt.Leave += Txt_Leave;
            Controls.Add(txt);
            aaAutoFilter = true;
            aaColWidth = 100;
            aaNameWidth = 200;
            aaTopSelect = 10;
            aaDisplayValue = "Code-Name";
            aaListColWidth = "";
        }

        protected override Control FocusTarget
        {
            get { return txt; }
        }

        protected override void LayoutInput(Rectangle area)
        {
            // Centres the box vertically. With an area 30 high and a box 20 high, the offset is 5;
            // Math.Max keeps it at 0 when the area is shorter than the box.
            txt.SetBounds(area.X, area.Y + Math.Max(0, (area.Height - txt.Height) / 2), area.Width, txt.Height);
        }

        #region Properties

        /// <summary>The items to suggest.</summary>
        public DataTable aaLoadData
        {
            get { return data; }
            set
            {
                data = value;
                // Closes any open list, whose items still hold rows of the previous table.
                HideList();
            }
        }

        /// <summary>Code of the chosen item. Setting a code that is in the list also takes its name and Field3.</summary>
        public string aaValueCode
        {
            get { return valueCode; }
            set
            {
                valueCode = value ?? "";
                // The code is kept even when no row matches it (or there is no data); name and
                // Field3 are then cleared.
                DataRow row = FindCode(valueCode);
                valueName = row == null ? "" : Field(row, 1);
                field3 = row == null ? "" : Field(row, 2);
            }
        }

        public string aaValueName
        {
            get { return valueName; }
            // Changes neither the code nor the text shown.
            set { valueName = value ?? ""; }
        }

        /// <summary>Third column (Field3) of the chosen item.</summary>
        public string aaField3
        {
            get { return field3; }
        }

        /// <summary>The text in the box. Setting it neither opens the list nor clears the chosen item.</summary>
        public string aaText
        {
            get { return txt.Text; }
            set { SetText(value); }
        }

        public bool IsEmpty
        {
            // A code of only spaces counts as empty.
            get { return valueCode.Trim().Length == 0; }
        }

        /// <summary>Typing filters the list and clears the chosen item.</summary>
        public bool aaAutoFilter { get; set; }

        /// <summary>Kept for the designer.</summary>
        public bool aaFilterSync { get; set; }

        /// <summary>Kept for the designer.</summary>
        public string aaParaNameFilter { get; set; }

        /// <summary>Width of the code column in the list.</summary>
        public int aaColWidth { get; set; }

        /// <summary>Width of the name column in the list.</summary>
        public int aaNameWidth { get; set; }

        /// <summary>Comma-separated widths of the list columns: name, code, Field3, Field4, Field5.</summary>
        public string aaListColWidth { get; set; }

        /// <summary>What the box shows for a chosen item; "Code" and "Name" stand for its values.</summary>
        public string aaDisplayValue { get; set; }

        /// <summary>Most items shown in the list.</summary>
        public int aaTopSelect { get; set; }

        public bool aaShowField3 { get; set; }

        public bool aaShowField4 { get; set; }

        public bool aaShowField5 { get; set; }

        public bool aaSelectAllFocus { get; set; }

        public Font aaFont
        {
            get { return txt.Font; }
            set
            {
                txt.Font = value;
                PerformLayout();
            }
        }

        public Color aaForeColor
        {
            get { return txt.ForeColor; }
            set { txt.ForeColor = value; }
        }

        #endregion

        #region Matching

        private static string Field(DataRow row, int i)
        {
            DataColumnCollection cols = row.Table.Columns;
            // A named column wins. Otherwise the column at position i is used, so a two-column
            // table reads as Code, Name whatever its column names, and i past the last column
            // gives "".
            if (cols.Contains(FieldNames[i])) return Convert.ToString(row[FieldNames[i]]);
            return i < cols.Count ? Convert.ToString(row[i]) : "";
        }

        private DataRow FindCode(string code)
        {
            // An empty code returns null without scanning; otherwise the first non-deleted row
            // with that code, ignoring case, is returned.
            if (data == null || code.Length == 0) return null;
            foreach (DataRow row in data.Rows)
            {
                if (row.RowState != DataRowState.Deleted && string.Equals(Field(row, 0), code, StringComparison.OrdinalIgnoreCase))
                    return row;
            }
            return null;
        }

        private static bool Contains(string value, string find)
        {
            // IgnoreNonSpace drops combining accent marks, so "viet" finds "Việt".
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(value, find, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
        }

        private DataRow[] Matches(string find)
        {
            var result = new System.Collections.Generic.List<DataRow>();
            if (data == null) return result.ToArray();
            foreach (DataRow row in data.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (Contains(Field(row, 0), find) || Contains(Field(row, 1), find))
                {
                    result.Add(row);
                    // The list stops at aaTopSelect rows in table order; zero or a negative value
                    // keeps every match.
                    if (aaTopSelect > 0 && result.Count >= aaTopSelect) break;
                }
            }
            return result.ToArray();
        }

        private void Choose(DataRow row)
        {
            valueCode = Field(row, 0);
            valueName = Field(row, 1);
            field3 = Field(row, 2);
            string shown = string.IsNullOrEmpty(aaDisplayValue) ? valueCode : aaDisplayValue.Replace("Code", "\u0001").Replace("Name", "\u0002").Replace("\u0001", valueCode).Replace("\u0002", valueName);
            // SetText runs before HideList, so TextChanged does not wipe the values just taken.
            SetText(shown);
            HideList();
            // The shown text is selected so the next keystroke replaces it.
            txt.SelectAll();
        }

        private void SetText(string value)
        {
            settingText = true;
            try
            {
                txt.Text = value ?? "";
            }
            finally
            {
                settingText = false;
            }
        }

        #endregion

        #region List

        private void ShowList(DataRow[] rows)
        {
            Form form = FindForm();
            // The list is a child of the form, not of this control, so it can reach past the
            // control's bounds. With no form yet, or no matches, it is hidden instead.
            if (form == null || rows.Length == 0)
            {
                HideList();
                return;
            }
            // Created once and reused; the click handler is attached only here.
            if (lst == null)
            {
                lst = new ListView();
                lst.View = View.Details;
                lst.FullRowSelect = true;
                lst.HideSelection = false;
                lst.MultiSelect = false;
                lst.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                lst.TabStop = false;
                lst.Visible = false;
                lst.MouseClick += (s, e) => ChooseSelected(true);
            }
            // Re-parents the list if the control now sits on a different form.
            if (lst.Parent != form)
                form.Controls.Add(lst);

            // Widths are read by list position (name, code, Field3, Field4, Field5), not by field
            // index. A missing or unparsable entry falls back to aaNameWidth, aaColWidth or 80.
            // For example, "150,,60" gives name 150, code aaColWidth and Field3 60.
            string[] widths = (aaListColWidth ?? "").Split(',');
            lst.BeginUpdate();
            lst.Columns.Clear();
            lst.Items.Clear();
            // List columns: name, code, then the extra fields that are switched on.
            int[] order = { 1, 0, 2, 3, 4 };
            bool[] shown = { true, true, aaShowField3, aaShowField4, aaShowField5 };
            string[] captions = { "Tên", "Mã", "", "", "" };
            int total = 0;
            for (int k = 0; k < order.Length; k++)
            {
                if (!shown[k]) continue;
                int w;
                if (k >= widths.Length || !int.TryParse(widths[k].Trim(), out w))
                    w = k == 0 ? aaNameWidth : (k == 1 ? aaColWidth : 80);
                lst.Columns.Add(captions[k], w);
                total += w;
            }
            foreach (DataRow row in rows)
            {
                // The first cell is the name; sub-items follow the shown columns in header order.
                var item = new ListViewItem(Field(row, order[0]));
                for (int k = 1; k < order.Length; k++)
                {
                    if (shown[k]) item.SubItems.Add(Field(row, order[k]));
                }
                // The row is kept in Tag so ChooseSelected can read it back directly.
                item.Tag = row;
                lst.Items.Add(item);
            }
            // rows is not empty here, so item 0 exists; preselecting it lets Enter take the first
            // match.
            lst.Items[0].Selected = true;
            lst.EndUpdate();

            // Converts the point under the box from the coordinates of txt's parent to those of
            // the form.
            Point at = form.PointToClient(txt.Parent.PointToScreen(new Point(txt.Left, txt.Bottom)));
            int rowHeight = txt.Font.Height + 6;
            lst.Font = txt.Font;
            // The width is at least the box width. The height fits up to 10 rows plus a header
            // row: with a font height of 15, rowHeight is 21 and 3 rows give 3*21+21+8 = 92, while
            // 25 rows are capped at 10*21+21+8 = 239.
            lst.SetBounds(at.X, at.Y, Math.Max(total + 24, txt.Width), Math.Min(rows.Length, 10) * rowHeight + rowHeight + 8);
            lst.Visible = true;
            lst.BringToFront();
        }

        private void HideList()
        {
            if (lst != null) lst.Visible = false;
        }

        private bool ListVisible
        {
            // An empty list counts as closed, so Up, Down and Esc then behave as usual.
            get { return lst != null && lst.Visible && lst.Items.Count > 0; }
        }

        private void MoveSelection(int step)
        {
            int i = lst.SelectedIndices.Count > 0 ? lst.SelectedIndices[0] : -1;
            // With nothing selected, i starts at -1, so Down takes item 0 and Up is clamped to 0.
            // The index never passes the last item.
            i = Math.Max(0, Math.Min(lst.Items.Count - 1, i + step));
            lst.Items[i].Selected = true;
            lst.EnsureVisible(i);
        }

        private void ChooseSelected(bool focusText)
        {
            if (lst == null || lst.SelectedItems.Count == 0) return;
            Choose((DataRow)lst.SelectedItems[0].Tag);
            if (focusText) txt.Focus();
        }

        #endregion

        #region Events

        private void Txt_TextChanged(object sender, EventArgs e)
        {
            // Text set by code, or typing with aaAutoFilter off, keeps the chosen item.
            if (settingText || !aaAutoFilter) return;
            // Any edit drops the previous choice, so IsEmpty stays true until a row is chosen
            // again.
            valueCode = "";
            valueName = "";
            field3 = "";
            string find = txt.Text.Trim();
            if (find.Length == 0)
                HideList();
            else
                ShowList(Matches(find));
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (ListVisible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                MoveSelection(e.KeyCode == Keys.Down ? 1 : -1);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Escape && ListVisible)
            {
                HideList();
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from reaching the text box as a key press.
                e.SuppressKeyPress = true;
                if (ListVisible)
                {
                    ChooseSelected(false);
                }
                else if (valueCode.Length == 0 && aaAutoFilter && txt.Text.Trim().Length > 0)
                {
                    // Enter without the list takes the typed code, or else the first match.
                    DataRow row = FindCode(txt.Text.Trim());
                    // An exact code beats the first partial match: typing A1 takes code A1 even if
                    // A10 comes earlier in the table.
                    if (row == null)
                    {
                        DataRow[] rows = Matches(txt.Text.Trim());
                        if (rows.Length > 0) row = rows[0];
                    }
                    if (row != null) Choose(row);
                }
            }
            // Raised after internal handling. Up and Down in the list, and Esc closing it, return
            // early and never reach aaKeyDown.
            aaKeyDown?.Invoke(this, e);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            aaKeyUp?.Invoke(this, e);
            // Focus moves on only when a code is chosen, so Enter on text that matched nothing
            // leaves the user in the box.
            if (e.KeyCode == Keys.Enter && aaAcceptNextControl && txt.Focused && valueCode.Length > 0)
                MoveToNextControl(txt);
        }

        private void Txt_Enter(object sender, EventArgs e)
        {
            // SelectAll is posted so it runs after the focus change has finished.
            if (aaSelectAllFocus && IsHandleCreated)
                BeginInvoke(new Action(txt.SelectAll));
        }

        private void Txt_Leave(object sender, EventArgs e)
        {
            // A click in the list takes the focus away first; the list closes itself after choosing.
            if (lst != null && !lst.Focused && IsHandleCreated)
                BeginInvoke(new Action(() => { if (lst != null && !lst.Focused) HideList(); }));
        }

        protected override void Dispose(bool disposing)
        {
            // The list sits in the form's Controls, so base.Dispose does not reach it; it is
            // disposed and dropped here.
            if (disposing && lst != null)
            {
                lst.Dispose();
                lst = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
