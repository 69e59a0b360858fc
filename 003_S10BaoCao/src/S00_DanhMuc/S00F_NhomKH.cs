/*
 * Loads the S00T_NhomKH rows into the DataTable dtInfo, binds it to the grid for editing, adding
 * and deleting, and hands the whole table to UpdateTable inside Db.ExecTran on save. Load fetches
 * and binds, F4 checks each live row's MaNhom before saving, F5 removes the current row after
 * confirmation, and closing asks before edits are lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;



namespace S00_DanhMuc
{
    public partial class S00F_NhomKH : AdalineForm
    {
        /// <summary>
        /// Stays null until Load runs, which FormClosing checks.
        /// </summary>
        DataTable dtInfo;
        public S00F_NhomKH()
        {
          InitializeComponent();
          g.Options.GridName = ("S00F_NhomKH.g");

        }


        private void S00F_NhomKH_Load(object sender, EventArgs e)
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
                string sval = string.Empty;
                foreach (DataRow RowValue in this.dtInfo.Rows)
                {
                    // Reading a field of a deleted row throws, so those rows are skipped.
                    if (RowValue.RowState != DataRowState.Deleted && RowValue.RowState != DataRowState.Detached)
                    {
                        if (!DataUtil.KiemTraQuyTacNhapMaChuongTrinh(RowValue["MaNhom"].ToString(), ref sval))
                        {
                            // The first invalid code stops the loop and nothing is saved; sval,
                            // passed by ref, is appended to the warning.
                            Msg.Warning("Mã nhóm " + sval, null);
                            return;
                        }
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
            // A value of 0 or less means no data row is selected.
            if (g.Row <= 0)
                return;
            var b = Msg.Question("Bạn có chắc muốn xoá: " + g[g.Row, "MaNhom"] + " ?", "");
            if (b != DialogResult.Yes) return;
            // This changes only the bound data; nothing reaches the database until F4 saves.
            g.Rows.Remove(g.Row);
        }

        #region GetData
        void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S00T_NhomKH order by MaNhom");
        }
        #endregion
        #region SaveData
        void SaveData()
        {
            Db.ExecTran(
               db =>
               {
                   db.UpdateTable("SELECT * FROM S00T_NhomKH", dtInfo);
               }, null, null);
        }
        #endregion
        #region FormatGrid
        void FormatGrid()
        {

            g.SetFormatGrid("S00F_NhomKH.g", 3);

        }
        #endregion
        #region LoadData
        void LoadData()
        {
            GetData();
            // Redraw stays off while binding and formatting so the grid paints once.
            g.Redraw = false;
            g.DataSource = dtInfo;
            FormatGrid();
            g.Redraw = true;
        }
        #endregion


        private void S00F_NhomKH_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtInfo == null) return;
            // With 5 rows and one edited, GetChanges(Unchanged) returns 4 rows, not 5, so the user
            // is asked, and answering No cancels the close.
            if ((dtInfo.GetChanges(DataRowState.Unchanged) == null ||
                dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count) &&
                Msg.QuestionClose() == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }


    }
}
