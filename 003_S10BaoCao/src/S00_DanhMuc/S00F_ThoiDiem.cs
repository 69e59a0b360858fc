/*
 * Lets the user edit the S00T_ThoiDiem table in grid g. Load reads all rows into dtInfo, binds the
 * grid and fills two hidden combo boxes that g_StartEdit uses as cell editors. F5 removes rows,
 * and F4 checks each remaining MaThoiDiem before writing dtInfo back. Closing the form asks first
 * unless every row is still unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;

namespace S00_DanhMuc
{
    public partial class S00F_ThoiDiem : AdalineForm
    {
        /// <summary>
        /// The one table shared by loading, saving, deleting and the close check.
        /// </summary>
        private DataTable dtInfo;

        public S00F_ThoiDiem()
        {
            InitializeComponent();
            g.Options.GridName = "S00F_ThoiDiem.g";
        }

        private void S00F_ThoiDiem_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
            {
                btnF5.PerformClick();
            }
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull();
                string xMaThoiDiem = "";
                foreach (DataRow dr in this.dtInfo.Rows)
                {
                    // Deleted and detached rows are skipped because reading a column of a deleted
                    // row throws. The first code that fails the check stops the save, and the
                    // warning shows the text the check returned in xMaThoiDiem.
                    if (!dr.RowState.Equals(DataRowState.Deleted) && !dr.RowState.Equals(DataRowState.Detached))
                    {
                        if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(dr["MaThoiDiem"].ToString(), ref xMaThoiDiem))
                        {
                            Msg.Warning("Mã thời điểm " + xMaThoiDiem);
                            return;
                        }
                    }
                }
                this.SaveData();
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // A row index of 0 or less is not a data row, so nothing is deleted.
            if (g.Row <= 0)
            {
                return;
            }
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaThoiDiem"]?.ToString() + " ?") == DialogResult.Yes)
                {
                    // Removing the bound row records the deletion in dtInfo. The deletion reaches
                    // the database only on the next F4 save.
                    g.Rows.Remove(g.Row);
                }
            }
            catch (Exception )
            {

            }
        }

        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_ThoiDiem");
        }

        private void SaveData()
        {
            Db.ExecTranError(
                delegate(TalriRoData.DbExecutor db)
                {
                    db.UpdateTable("SELECT * FROM S00T_ThoiDiem", dtInfo);
                }
            );
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S00F_ThoiDiem.g");
        }

        private void LoadData()
        {
            GetData();
            // Redraw stays off while the grid is rebound and formatted, so the grid repaints once.
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;

            // Fills 24 hour items (0 to 23) and 12 minute items (0, 5, ..., 55). Items are
            // appended, so the lists stay correct only because Load calls LoadData once.
            for (int Hour = 0; Hour <= 23; Hour++)
            {
                this.cboStartH1.Items.Add(Hour);
            }

            for (int Minute = 0; Minute <= 55; Minute += 5)
            {
                this.cboStartM1.Items.Add(Minute);
            }
        }
        private void S00F_ThoiDiem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // GetChanges(Unchanged) returns only the untouched rows. If that equals the full row
            // count, the form closes without asking. For example, 5 rows with one edited gives 4,
            // which is not 5, so the prompt appears. An empty table returns null and also leads to
            // the prompt.
            if (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count)
            {
                return;
            }
            if (Msg.QuestionClose() == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void g_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (g.Row < 1) return;
            String vColName = g.Cols[g.Col].Name;
            // For the GioBD and PhutBD columns the cell editor becomes the hour or minute combo,
            // so those cells take only the listed values.
            if (CoreCols.Is(vColName, "GioBD"))
            {
                g.Editor = cboStartH1;
            }
            if (CoreCols.Is(vColName, "PhutBD"))
            {
                g.Editor = cboStartM1;
            }
            return;
        }
    }
}
