/*
 * Loads every row of dbo.S00T_DMKho into one DataTable, shows it in grid g for editing, and writes
 * all changes back in a single transaction. Load calls LoadData, which runs GetData and then binds
 * and formats the grid. Pressing F4 checks each live MaKho before saving. The F5 key or button
 * removes the selected row after asking. Clicking the KhoMacDinh column clears that flag on the
 * other rows, and closing the form asks first when the table holds unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;

namespace S00_DanhMuc
{
    public partial class S00F_DMKho : AdalineForm
    {
        /// <summary>
        /// The grid, SaveData and the closing check all use this table; each GetData replaces it.
        /// </summary>
        private DataTable dtInfo;
        public S00F_DMKho()
        {
            this.InitializeComponent();
            // g is created inside InitializeComponent, so its grid name can only be set after that
            // call.
            this.g.Options.GridName = "S00F_DMKho.g";
        }
        private void S00F_DMKho_Load(object sender, EventArgs e)
        {
            this.LoadData();
            UISetting.SetControl(this, null);
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 acts only when the button could be clicked, so the key and the button follow the
            // same rule.
            if (e.KeyCode == Keys.F5 && this.btnF5.Enabled && this.btnF5.Visible)
            {
                this.btnF5.PerformClick();
            }
        }
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // aaDeleteRowNull runs first, so the loop below checks the rows as they stand
                // after it.
                this.g.aaDeleteRowNull();
                string text = "";
                foreach (DataRow dataRow in this.dtInfo.Rows)
                {
                    // Deleted and detached rows are skipped because their fields cannot be read.
                    // The first MaKho that fails the rule stops the save, and the text filled in
                    // by the check is added to the warning.
                    if (dataRow.RowState != DataRowState.Deleted && dataRow.RowState != DataRowState.Detached && !DataUtil.KiemTraQuyTacNhapMaChuongTrinh(dataRow["MaKho"].ToString(), ref text))
                    {
                        Msg.Warning("Mã kho " + text, null);
                        return;
                    }
                }
                // SaveData throws on failure, so the success message appears only after a commit;
                // any error goes to SaveError.
                this.SaveData();
                Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }
        private void btnF5_Click(object sender, EventArgs e)
        {
            // A row of 0 or less means there is no data row to remove.
            if (this.g.Row <= 0)
            {
                return;
            }
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + ((this.g[this.g.Row, "MaKho"] != null) ? this.g[this.g.Row, "MaKho"].ToString() : null) + " ?", "") != DialogResult.Yes)
                {
                    return;
                }
                // Removing the grid row changes only the bound table; the database changes when F4
                // saves.
                this.g.Rows.Remove(this.g.Row);
            }
            catch
            {
            }
        }
        private void GetData()
        {
            // The rows are ordered by MaKho, so the grid opens sorted by code.
            this.dtInfo = Db.QueryReturnTable("select * from dbo.S00T_DMKho order by MaKho", new object[0]);
        }
        private void SaveData()
        {
            using (DbExecutor dbExecutor = new DbExecutor())
            {
                try
                {
                    // UpdateTable applies the table's added, changed and deleted rows to
                    // S00T_DMKho inside the transaction. On failure it rolls back and rethrows, so
                    // btnF4_Click can report the error.
                    dbExecutor.BeginTransaction();
                    dbExecutor.UpdateTable("SELECT * FROM S00T_DMKho", this.dtInfo, new object[0]);
                    dbExecutor.Commit();
                }
                catch (Exception)
                {
                    dbExecutor.Rollback();
                    throw;
                }
            }
        }
        private void FormatGrid()
        {
            this.g.SetFormatGrid("S00F_DMKho.g", 0);
        }
        private void LoadData()
        {
            this.GetData();
            // Redraw stays off while the grid is bound and formatted, so it repaints only once.
            this.g.Redraw = false;
            this.g.DataSource = this.dtInfo;
            this.FormatGrid();
            this.g.Redraw = true;
        }
        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            // A new row starts with KhoMacDinh false instead of empty.
            this.g[this.g.Row, "KhoMacDinh"] = false;
        }
        private void g_Click(object sender, EventArgs e)
        {
            string name = this.g.Cols[this.g.Col].Name;
            // Every non-fixed row except the current one is set to false. For example, with Fixed
            // 1, Count 5 and Row 3, rows 1, 2 and 4 are cleared.
            if (CoreCols.Is("KhoMacDinh", name))
            {
                int fixed_ = this.g.Rows.Fixed;
                int count = this.g.Rows.Count;
                int num = fixed_;
                while (num <= count - 1)
                {
                    if (num != this.g.Row)
                    {
                        this.g[num, "KhoMacDinh"] = false;
                    }
                    num++;
                }
            }
        }
        private void S00F_DMKho_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // GetChanges(Unchanged) returns null when no row is unchanged. For example, with
                // 10 rows and one of them edited, 9 is not 10, so the user is asked. An empty
                // table also gives null and leads to the question. Answering No keeps the form
                // open.
                if (this.dtInfo.GetChanges(DataRowState.Unchanged) == null || this.dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != this.dtInfo.Rows.Count)
                {
                    if (Msg.QuestionClose() == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
