/*
 * Edits the department list in dbo.S00T_BoPhan through the grid g, which is bound to dtInfo. Edits
 * and F5 deletions change only dtInfo; F4 checks every remaining code and writes the table back in
 * one transaction. On closing, the form compares row states to decide whether to ask before
 * unsaved edits are lost.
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
    public partial class S00F_BoPhan : AdalineForm
    {
        DataTable dtInfo = null;
        public S00F_BoPhan()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which sets Name. FormatGrid passes the same
            // Name + ".g" key.
            g.Options.GridName = Name + ".g";
        }

        private void S00F_BoPhan_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The F5 key acts like the delete button only while that button is enabled and
            // visible.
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
                    // Deleted rows are skipped because reading a column of a deleted DataRow
                    // throws. The first code that fails the check stops the save, and rf supplies
                    // the warning text.
                    if (!(r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) && !DataUtil.KiemTraQuyTacNhapMaChuongTrinh(r["MaBoPhan"].ToString(), ref rf))
                    {
                        Msg.Warning("Mã bộ phận " + rf, null);
                        return;
                    }
                }
                // A failure here goes to the catch below, so the success message is not shown.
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
            if (g.Row > 0)
            {
                try
                {
                    // The removal touches only the grid and dtInfo; the database changes on the
                    // next F4 save.
                    if (Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaBoPhan"]?.ToString() + " ?", "") == DialogResult.Yes)
                        g.Rows.Remove(g.Row);
                }
                catch (Exception ex)
                {
                    Msg.LogError(ex);
                }
            }
        }
        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_BoPhan order by MaBoPhan");
        }

        private void SaveData()
        {
            using (TalriRoData.DbExecutor db = new TalriRoData.DbExecutor())
            {
                db.BeginTransaction();
                // If this throws, Commit is skipped and the exception reaches btnF4_Click.
                db.UpdateTable("select * from dbo.S00T_BoPhan", dtInfo);
                db.Commit();
            }
        }

        private void FormatGrid()
        {
            g.SetFormatGrid(Name + ".g");
        }
        private void LoadData()
        {
            GetData();
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }
        private void S00F_BoPhan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked only when not every row is Unchanged. With 5 rows and one edited,
            // GetChanges returns 4 rows, so the prompt appears and No cancels the close. An empty
            // table gives null and is also asked about.
            if (dtInfo != null)
                if (!(dtInfo.GetChanges(DataRowState.Unchanged) != null && dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == dtInfo.Rows.Count) &&
                     Msg.QuestionClose() == DialogResult.No)
                    e.Cancel = true;
        }
    }
}
