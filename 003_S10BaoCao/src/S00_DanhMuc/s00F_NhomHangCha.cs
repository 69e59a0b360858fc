/*
 * Edits the parent product group table S00T_NhomHangCha in grid g, which is bound to dtInfo. On
 * load, all parent groups are queried in STTu order, then the grid is bound and formatted. F5
 * removes the selected row from the grid after the user confirms. F4 checks each remaining
 * MaNhomCha and saves dtInfo through Db.ExecTran. Closing with unsaved changes asks for
 * confirmation first.
 */
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Linq;

namespace S00_DanhMuc
{
    public partial class S00F_NhomHangCha : AdalineForm
    {
        private DataTable dtInfo = null;

        public S00F_NhomHangCha()
        {
            InitializeComponent();
            g.Options.GridName = "S00F_NhomHangCha.g";
        }

        private void S00F_NhomHangCha_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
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
                string strValid = "";

                foreach (DataRow r in dtInfo.Rows)
                {
                    // Deleted rows are skipped because reading their fields throws.
                    if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
                    {
                        continue;
                    }

                    // The first invalid code stops the save with a warning.
                    if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(r["MaNhomCha"].ToString(), ref strValid))
                    {
                        Msg.Warning("Mã nhóm  " + strValid, null);
                        return;
                    }
                }

                SaveData();
                Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            if (g.Row <= 0)
            {
                return;
            }

            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaNhomCha"]?.ToString() + " ?", "") != DialogResult.Yes)
                {
                    return;
                }

                // Any error while removing is swallowed without a message; the database changes
                // only when F4 saves.
                g.Rows.Remove(g.Row);
            }
            catch (Exception)
            { }
        }

        private void GetData()
        {
            const string strSql = @"select * from dbo.S00T_NhomHangCha order by STTu";
            dtInfo = Db.QueryReturnTable(strSql, new object[0]);
        }

        private void SaveData()
        {
            // UpdateTable runs inside the transaction that ExecTran provides, so the table is
            // written back as one unit.
            Db.ExecTran(db =>
            {
                db.UpdateTable("SELECT * FROM S00T_NhomHangCha", dtInfo, new object[0]);
            }, null, null);
        }

        private void FormatGrid()
        {
            g.SetFormatGrid(g.Options.GridName, 3);
        }

        private void LoadData()
        {
            GetData();
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }

        private void S00F_NhomHangCha_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo == null) return;
            // This prompts when any row was added, modified or deleted, and also for an empty
            // table, since GetChanges then returns null.
            if (dtInfo.GetChanges(DataRowState.Unchanged) == null || dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count)
            {
                // Any answer other than Yes keeps the form open.
                if (Msg.QuestionClose() != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            try
            {
                // The new row is taken as the current row. AddObject adds 1 to the STTu above it,
                // so 4 gives 5, and row 1 starts at 1. Errors are ignored.
                if (g.Row > 1) g[g.Row, "STTu"] = Microsoft.VisualBasic.CompilerServices.Operators.AddObject(g[g.Row - 1, "STTu"], 1);
                else g[g.Row, "STTu"] = 1;
            }
            catch (Exception)
            { }
        }
    }
}
