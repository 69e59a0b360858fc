using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Labelled code/name lookup: a code box with a drop-down list and the selected name beside it.
    /// The items come from a table with the columns Code and Name (<see cref="aaDataSource"/>), or
    /// from a stored procedure (<see cref="AddStore"/> and <see cref="AddParams"/>) that runs when
    /// the items are first needed.
    /// </summary>
    public class AdalineComboBox : AdaInputBase
    {
        /// <summary>Selection changed, by the user or by code.</summary>
        public event EventHandler aaItemChanged;

        /// <summary>The add-new link was clicked.</summary>
        public event EventHandler aaClickAddNew;

        private readonly ComboBox cbo;
        private readonly TextBox txtName;
        private readonly LinkLabel lnkAddNew;
        private int codeWidth = 100;
        private bool showLabel = true;

        private DataTable source;
        private DataTable list;
        private int index = -1;
        private string pendingCode;
        private bool insertRowNull;
        private string valueColumn = "Code";
        private string displayColumn = "Name";
        private bool syncing;
        private bool quiet;

        private string storeName;
        private readonly List<object> storeParams = new List<object>();
        private bool storeDirty;
        private bool storeReloadOnDropDown;

        public AdalineComboBox()
        {
            cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDown;
            cbo.DrawMode = DrawMode.OwnerDrawFixed;
            cbo.DrawItem += Cbo_DrawItem;
            cbo.SelectedIndexChanged += Cbo_SelectedIndexChanged;
            cbo.DropDown += Cbo_DropDown;
            cbo.Leave += Cbo_Leave;
            cbo.KeyDown += Cbo_KeyDown;
            cbo.KeyUp += Cbo_KeyUp;
            cbo.Enter += Cbo_Enter;

            txtName = new TextBox();
            txtName.ReadOnly = true;
            txtName.TabStop = false;

            lnkAddNew = new LinkLabel();
            lnkAddNew.Text = "Thêm";
            lnkAddNew.AutoSize = true;
            lnkAddNew.TabStop = false;
            lnkAddNew.Visible = false;
            lnkAddNew.LinkClicked += (s, e) => aaClickAddNew?.Invoke(this, EventArgs.Empty);

            Controls.Add(cbo);
            Controls.Add(txtName);
            Controls.Add(lnkAddNew);
        }

        protected override Control FocusTarget
        {
            get { return cbo; }
        }

        protected override void LayoutInput(Rectangle area)
        {
            int linkWidth = lnkAddNew.Visible ? lnkAddNew.PreferredWidth + 4 : 0;
            int w = Math.Max(0, area.Width - linkWidth);
            int cw = Math.Min(codeWidth, w);
            int y = area.Y + Math.Max(0, (area.Height - cbo.Height) / 2);
            cbo.SetBounds(area.X, y, cw, cbo.Height);
            txtName.SetBounds(area.X + cw, y, Math.Max(0, w - cw), cbo.Height);
            txtName.Visible = w - cw > 4;
            lnkAddNew.Location = new Point(area.X + w + 2, y + Math.Max(0, (cbo.Height - lnkAddNew.PreferredHeight) / 2));
            cbo.DropDownWidth = Math.Max(cw, w);
        }

        #region Data

        /// <summary>Code/name table to choose from (the table as given; the empty first row is not added to it).</summary>
        public DataTable aaDataSource
        {
            get
            {
                EnsureLoaded();
                return source;
            }
            set
            {
                storeName = null;
                storeDirty = false;
                SetData(value);
            }
        }

        public DataTable DataSource
        {
            get { return aaDataSource; }
            set { aaDataSource = value; }
        }

        /// <summary>An empty first item lets the user leave the choice blank.</summary>
        public bool aaInsertRowNull
        {
            get { return insertRowNull; }
            set
            {
                if (insertRowNull == value) return;
                insertRowNull = value;
                if (source != null) Bind();
            }
        }

        /// <summary>Column holding the code (default Code).</summary>
        public string ValueColumnName
        {
            get { return valueColumn; }
            set
            {
                valueColumn = value;
                if (source != null) Bind();
            }
        }

        /// <summary>Column holding the name (default Name).</summary>
        public string DisplayColumnName
        {
            get { return displayColumn; }
            set
            {
                displayColumn = value;
                if (source != null) Bind();
            }
        }

        /// <summary>
        /// Takes the items from a stored procedure; its parameters follow through
        /// <see cref="AddParams"/>. It runs when the items are first needed, and again each time
        /// the list drops down when <paramref name="reloadOnDropDown"/> is true.
        /// </summary>
        public void AddStore(string procName, bool reloadOnDropDown = false)
        {
            storeName = procName;
            storeParams.Clear();
            storeDirty = true;
            storeReloadOnDropDown = reloadOnDropDown;
        }

        public void AddParams(string name, SqlDbType type, object value)
        {
            storeParams.Add(name);
            storeParams.Add(type);
            storeParams.Add(value);
            storeDirty = true;
        }

        private void EnsureLoaded()
        {
            if (storeName == null || !storeDirty) return;
            storeDirty = false;
            SetData(Db.ProcReturnTable(storeName, storeParams.ToArray()));
        }

        private void SetData(DataTable table)
        {
            source = table;
            Bind();
        }

        private void Bind()
        {
            string before = CurrentCode();
            string wanted = pendingCode ?? before;

            list = source == null ? null : (insertRowNull ? WithEmptyRow(source) : source);
            syncing = true;
            try
            {
                cbo.BeginUpdate();
                cbo.Items.Clear();
                if (list != null)
                {
                    for (int i = 0; i < list.Rows.Count; i++)
                        cbo.Items.Add(new Item(CodeAt(i), NameAt(i)));
                }
                cbo.EndUpdate();
            }
            finally
            {
                syncing = false;
            }

            index = -1;
            int found = Find(wanted);
            if (found >= 0)
            {
                index = found;
                pendingCode = null;
            }
            else if (insertRowNull && list != null && list.Rows.Count > 0)
            {
                index = 0;
            }
            SyncUI();
            if (!string.Equals(before, CurrentCode(), StringComparison.Ordinal))
                OnItemChanged();
        }

        private static DataTable WithEmptyRow(DataTable table)
        {
            DataTable copy = table.Copy();
            copy.Rows.InsertAt(copy.NewRow(), 0);
            copy.AcceptChanges();
            return copy;
        }

        private int ValueOrdinal
        {
            get { return list.Columns.Contains(valueColumn) ? list.Columns[valueColumn].Ordinal : 0; }
        }

        private int DisplayOrdinal
        {
            get
            {
                if (list.Columns.Contains(displayColumn)) return list.Columns[displayColumn].Ordinal;
                return list.Columns.Count > 1 ? 1 : 0;
            }
        }

        private string CodeAt(int i)
        {
            return Convert.ToString(list.Rows[i][ValueOrdinal]);
        }

        private string NameAt(int i)
        {
            return Convert.ToString(list.Rows[i][DisplayOrdinal]);
        }

        private string CurrentCode()
        {
            return list != null && index >= 0 && index < list.Rows.Count ? CodeAt(index) : "";
        }

        private int Find(string code)
        {
            if (list == null || code == null) return -1;
            for (int i = 0; i < list.Rows.Count; i++)
            {
                if (string.Equals(CodeAt(i), code, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        #endregion

        #region Selection

        /// <summary>Code of the selected item; "" when nothing (or the empty item) is selected.</summary>
        public string aaValueCode
        {
            get
            {
                EnsureLoaded();
                return CurrentCode();
            }
            set
            {
                EnsureLoaded();
                string code = (value ?? "").Trim();
                int found = Find(code);
                if (found < 0 && code.Length > 0 && storeName != null && storeReloadOnDropDown)
                {
                    // A list that reloads on drop-down may lack a code added since it was loaded.
                    storeDirty = true;
                    EnsureLoaded();
                    found = Find(code);
                }
                // A code that is not (yet) in the list is kept and selected when the items arrive.
                pendingCode = found < 0 && code.Length > 0 ? code : null;
                if (found < 0)
                    found = insertRowNull && list != null && list.Rows.Count > 0 ? 0 : -1;
                Select(found);
            }
        }

        /// <summary>Same as <see cref="aaValueCode"/>.</summary>
        public string SelectedValue
        {
            get { return aaValueCode; }
            set { aaValueCode = value; }
        }

        /// <summary>Name of the selected item as stored (DBNull when nothing is selected).</summary>
        public object aaValueName
        {
            get
            {
                EnsureLoaded();
                return index >= 0 ? list.Rows[index][DisplayOrdinal] : DBNull.Value;
            }
        }

        public string SelectedName
        {
            get { return Convert.ToString(aaValueName); }
        }

        /// <summary>Third column of the selected item (DBNull when there is none).</summary>
        public object aaField3
        {
            get
            {
                EnsureLoaded();
                return index >= 0 && list.Columns.Count > 2 ? list.Rows[index][2] : DBNull.Value;
            }
        }

        /// <summary>Position of the selected item in the list (the empty item counts), -1 for none.</summary>
        public int SelectedIndex
        {
            get
            {
                EnsureLoaded();
                return index;
            }
        }

        public bool IsEmpty
        {
            get { return aaValueCode.Trim().Length == 0; }
        }

        /// <summary>Selects the first real item (after the empty one, if any).</summary>
        public void SelectFirstItem()
        {
            EnsureLoaded();
            pendingCode = null;
            if (list == null || list.Rows.Count == 0) return;
            Select(insertRowNull && list.Rows.Count > 1 ? 1 : 0);
        }

        private void Select(int newIndex)
        {
            string before = CurrentCode();
            index = newIndex;
            SyncUI();
            if (!string.Equals(before, CurrentCode(), StringComparison.Ordinal))
                OnItemChanged();
        }

        private void SyncUI()
        {
            syncing = true;
            try
            {
                if (cbo.SelectedIndex != index)
                    cbo.SelectedIndex = index;
                if (index < 0)
                    cbo.Text = "";
                txtName.Text = index >= 0 ? NameAt(index) : "";
            }
            finally
            {
                syncing = false;
            }
        }

        protected virtual void OnItemChanged()
        {
            if (!quiet)
                aaItemChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows a stored record's code without raising aaItemChanged (DataUtil.SetDataToControl).</summary>
        internal void SetValueQuiet(string code)
        {
            quiet = true;
            try { aaValueCode = code; }
            finally { quiet = false; }
        }

        #endregion

        #region Appearance

        /// <summary>Width of the code box; the name takes the rest.</summary>
        public int aaCodeWidth
        {
            get { return codeWidth; }
            set
            {
                codeWidth = Math.Max(0, value);
                PerformLayout();
            }
        }

        public bool ShowLabel
        {
            get { return showLabel; }
            set
            {
                showLabel = value;
                aaVisibleText = value;
            }
        }

        /// <summary>Puts the caption above the boxes.</summary>
        public bool LabelHorizontal
        {
            get { return LabelOnTop; }
            set { LabelOnTop = value; }
        }

        public int aaMaxDropDownItems
        {
            get { return cbo.MaxDropDownItems; }
            set { cbo.MaxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>Shows the add-new link (raises <see cref="aaClickAddNew"/>).</summary>
        public bool aaVisibleAddNew
        {
            get { return lnkAddNew.Visible; }
            set
            {
                lnkAddNew.Visible = value;
                PerformLayout();
            }
        }

        /// <summary>Name of the filter parameter (kept for the designer).</summary>
        public string aaParaNameFilter { get; set; }

        #endregion

        #region UI events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                EnsureLoaded();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.LogError(ex);
            }
        }

        private void Cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            pendingCode = null;
            Select(cbo.SelectedIndex);
        }

        /// <summary>Mono opens no list that is empty when it drops down, so a store list is loaded on focus.</summary>
        private void Cbo_Enter(object sender, EventArgs e)
        {
            try
            {
                EnsureLoaded();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.LogError(ex);
            }
        }

        private void Cbo_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (storeName != null && storeReloadOnDropDown)
                    storeDirty = true;
                EnsureLoaded();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.LogError(ex);
            }
        }

        /// <summary>A typed code selects its item; anything else returns to the current item.</summary>
        private void AcceptTypedText()
        {
            string text = cbo.Text.Trim();
            // A store list not dropped down yet must be there before a typed code is looked up.
            EnsureLoaded();
            if (string.Equals(text, CurrentCode(), StringComparison.Ordinal)) return;
            pendingCode = null;
            int found = text.Length == 0 ? (insertRowNull && list != null && list.Rows.Count > 0 ? 0 : -1) : Find(text);
            if (found >= 0 || text.Length == 0)
                Select(found);
            else
                SyncUI();
        }

        private void Cbo_Leave(object sender, EventArgs e)
        {
            AcceptTypedText();
        }

        private void Cbo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !cbo.DroppedDown)
            {
                e.SuppressKeyPress = true;
                AcceptTypedText();
            }
        }

        private void Cbo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && aaAcceptNextControl && cbo.Focused && !cbo.DroppedDown)
                MoveToNextControl(cbo);
        }

        private void Cbo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < cbo.Items.Count)
            {
                var item = (Item)cbo.Items[e.Index];
                bool editPart = (e.State & DrawItemState.ComboBoxEdit) != 0;
                int cw = Math.Min(codeWidth, e.Bounds.Width);
                var codeRect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y, editPart ? e.Bounds.Width - 2 : cw - 4, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.Code, e.Font, codeRect, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (!editPart)
                {
                    var nameRect = new Rectangle(e.Bounds.X + cw, e.Bounds.Y, e.Bounds.Width - cw, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, item.Name, e.Font, nameRect, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            e.DrawFocusRectangle();
        }

        #endregion

        private sealed class Item
        {
            public readonly string Code;
            public readonly string Name;

            public Item(string code, string name)
            {
                Code = code;
                Name = name;
            }

            public override string ToString()
            {
                return Code;
            }
        }
    }
}
