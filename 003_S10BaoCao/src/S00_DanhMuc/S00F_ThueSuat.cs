/*
 * Lets the user edit the S00T_ThueSuat table in grid g, using the same flow as the ThoiDiem form.
 * Load reads the rows ordered by MaThue into dtInfo and binds them to the grid. F5 removes the
 * selected row, and F4 checks every remaining MaThue before passing dtInfo to Db.UpdateTran. The
 * close check compares unchanged rows with all rows.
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
    public partial class S00F_ThueSuat : AdalineForm
    {
        private DataTable dtInfo;

        public S00F_ThueSuat()
        {
            InitializeComponent();
            g.Options.GridName = "S00F_ThueSuat.g";
        }

        private void S00F_ThueSuat_Load(object sender, EventArgs e)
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
                string xMaThue = "";
                foreach (DataRow dr in this.dtInfo.Rows)
                {
                    // Skips deleted rows because their columns cannot be read. The first invalid
                    // code cancels the whole save, and the warning shows the text returned in
                    // xMaThue.
                    if (!dr.RowState.Equals(DataRowState.Deleted) && !dr.RowState.Equals(DataRowState.Detached))
                    {
                        if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(dr["MaThue"].ToString(), ref xMaThue))
                        {
                            Msg.Warning("Mã thuế " + xMaThue);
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
            // Row 0 or less is not a data row.
            if (g.Row <= 0) return;
            try
            {
                if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaThue"]?.ToString() + " ?") == DialogResult.Yes)
                {
                    // The removal is recorded in the bound dtInfo and is written only on the next
                    // F4 save.
                    g.Rows.Remove(g.Row);
                }
            }
            catch (Exception )
            {

            }
        }

        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_ThueSuat order by MaThue");
        }

        private void SaveData()
        {
            // Sends every change in dtInfo (added, edited and deleted rows) in one call using the
            // table's select text. Any exception it throws is shown by Msg.SaveError in
            // btnF4_Click.
            Db.UpdateTran("SELECT * FROM S00T_ThueSuat", dtInfo); 
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S00F_ThueSuat.g");
        }

        private void LoadData()
        {
            GetData();
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }
        private void S00F_ThueSuat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form closes silently only when every row is still Unchanged. Any edit, addition
            // or deletion makes the counts differ, and an empty table returns null, so in those
            // cases the user is asked.
            if (dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count)
            {
                return;
            }
            if (Msg.QuestionClose() == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
    }
}
