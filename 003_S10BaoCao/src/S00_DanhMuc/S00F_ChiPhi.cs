/*
 * Edits the cost list in S00T_ChiPhi through the grid g, which is bound to dtInfo. Rows added,
 * edited or deleted in the grid change only dtInfo until F4 validates each remaining MaPhi and
 * writes the table back. Closing checks row states to warn about unsaved edits.
 */
#region System Library
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
#endregion
#region Library builder
using C1.Win.C1FlexGrid;
using FastReport;
using PrineVo;
using PrineVo.Views;
#endregion
namespace S00_DanhMuc
{
    public partial class S00F_ChiPhi : AdalineForm
    {
        DataTable dtInfo = null;
        public S00F_ChiPhi()
        {
            InitializeComponent();
            g.Options.GridName = Name + ".g";
        }
        private void S00F_ChiPhi_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
                btnF5_Click(null, null);
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                g.aaDeleteRowNull(); // xoá dòng trắng
                string rf = "";
                foreach (DataRow r in dtInfo.Rows)
                {
                    // Deleted rows are skipped because their column values cannot be read. The
                    // first invalid code shows a warning and aborts the save.
                    if (!(r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) && !DataUtil.KiemTraQuyTacNhapMaChuongTrinh(r["MaPhi"].ToString(), ref rf))
                    {
                        Msg.Warning("Mã phí " + rf, null);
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
            // Nothing is removed unless a data row below the header row is selected.
            if (g.Row > 0)
            {
                try
                {
                    if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaPhi"]?.ToString() + " ?", "") == DialogResult.Yes)
                        g.Rows.Remove(g.Row);
                }
                catch (Exception ex)
                {
                    Msg.LogError(ex);
                }
            }
        }

        private void SaveData()
        {
            // The table update runs through Db.ExecTranError, which hands the executor to the
            // lambda as db.
            Db.ExecTranError(db => db.UpdateTable("SELECT * FROM S00T_ChiPhi", dtInfo));
        }

        private void FormatGrid()
        {
            g.SetFormatGrid(Name + ".g");
        }
        private void LoadData()
        {
            // Redraw stays off from the query until the format is applied, so the grid repaints
            // once.
            g.Redraw = false;
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_ChiPhi order by MaPhi");
            g.DataSource = dtInfo;

            FormatGrid();
            g.Redraw = true;
        }
        private void S00F_ChiPhi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close prompt appears unless GetChanges(Unchanged) returns every row of dtInfo.
            // With 3 rows and one deleted, only 2 are unchanged, so the user is asked, and No
            // keeps the form open.
            if (!(dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count) &&
                 Msg.QuestionClose() == DialogResult.No)
                e.Cancel = true;
        }
    }
}
