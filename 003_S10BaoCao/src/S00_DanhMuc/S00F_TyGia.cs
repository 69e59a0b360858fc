/*
 * Lets the user view, add, delete and save the rows of the S00T_TyGia table in an editable grid.
 * On load the table is read into dtInfo, ordered by STTu, and bound to the grid, so edits and grid
 * row removals collect in dtInfo as pending changes. The F4 button checks every live row's MaTyGia
 * and then writes all of dtInfo back in one Db.ExecTranError call. Closing the form asks before
 * discarding unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalriRoData;
using PrineVo.Views;
using PrineVo;
using C1.Win.C1FlexGrid;

namespace S00_DanhMuc
{
    public partial class S00F_TyGia : AdalineForm
    {

        public S00F_TyGia()
        {
            InitializeComponent();

            // Uses the same form-based name that FormatGrid passes to SetFormatGrid.
            g.Options.GridName = this.Name + ".g";
        }


        #region "Khởi tạo dữ liệu, lưu và load dữ liệu"

        /// <summary>
        /// Holds the grid's data source and its pending changes between load and save.
        /// </summary>
        private DataTable dtInfo;




        private void S00F_TyGia_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
        }

        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The F5 key only deletes while the button is enabled.
            if (e.KeyCode == Keys.F5)
                if (btnF5.Enabled) btnF5_Click(null, null);
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears empty rows before validation, so blank new rows are not checked or saved.
                g.aaDeleteRowNull();
                string MaTyGia = "";
                foreach (DataRow dr in dtInfo.Rows)
                {
                    // Deleted rows cannot be read, so they are skipped.
                    if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
                    // On failure the check fills MaTyGia for the warning, and nothing is saved.
                    if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(dr["MaTyGia"].ToString(), ref MaTyGia))
                    {
                        Msg.Warning("Mã tỷ giá " + MaTyGia, null);
                        return;
                    }
                }
                SaveData();
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // Stops when no data row is selected (row 0 is the header).
            if (g.Row < 1) return;
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaTyGia"] + " ?") != DialogResult.Yes) return;

                // The row is removed only from the grid and its table until F4 saves.
                g.Rows.Remove(g.Row);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }


        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_TyGia order by STTu");
        }

        private void SaveData()
        {
            Db.ExecTranError(db => db.UpdateTable("SELECT * FROM S00T_TyGia", dtInfo));
        }

        private void FormatGrid()
        {
            g.SetFormatGrid(this.Name + ".g");
        }


        private void LoadData()
        {
            // Turns off drawing while rebinding and formatting, so the grid does not repaint
            // halfway.
            g.Redraw = false;
            GetData();
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }

        #endregion


        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            // New rows start with Tygia 0 rather than empty.
            g[g.Row, "Tygia"] = 0;
        }


        private void S00F_TyGia_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Skips the prompt when every row is still unchanged. Deleted or added rows make
                // the counts differ, and an empty table returns null, so both still prompt.
                if (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count)
                    return;
                if (Msg.QuestionClose() == DialogResult.No)
                    e.Cancel = true;
            }
            catch
            {
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {

        }
    }
}
