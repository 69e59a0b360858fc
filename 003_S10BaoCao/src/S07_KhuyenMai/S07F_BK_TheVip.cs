using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using TalriRo;
using Bill_Modules.Bill_KhuyenMai;

namespace S07_KhuyenMai
{
    /// <summary>
    /// Purpose: Bảng kê thẻ VIP (S07T_TheVip)
    /// </summary>
    public partial class S07F_BK_TheVip : AdalineFormBangKe
    {
        #region Variable
        string strMaThe;
        string strTenKH;
        DataTable dtFind;
        S07F_TheVip aaTheVipReload;
        #endregion

        public S07F_BK_TheVip()
        {
            // Cards are filtered by creation date, from the start of this year by default.
            FilterByYear = true;
            InitializeComponent();
        }

        #region CallForm Events
        private void ShowDetail(string maThe = "")
        {
            Forms.Dispose(aaTheVipReload);
            aaTheVipReload = new S07F_TheVip(maThe);
            aaTheVipReload.aaReload += aaTheVipReload_aaReload;
            Forms.Show(aaTheVipReload);
        }

        private void S07F_BK_TheVip_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S07F_BK_TheVip.g");
        }

        private void S07F_BK_TheVip_Load(object sender, EventArgs e)
        {
            dtpDenNgay.Value = DateTime.Now;
            UISetting.SetControl(this);
            g.GrandTotal("MaThe");
        }
        #endregion

        #region Private Methods
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
                btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dt = GetList(1);
            if (dt.Rows.Count == 0)
                return;

            XlsxExporter.DoExportBaoCao("S07F_BK_TheVip.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            string maThe = CoreCols.GetString("MaThe", g);
            if (string.IsNullOrEmpty(maThe))
                return;

            ShowDetail(maThe);
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                strMaThe = txtMaThe.Text;
                strTenKH = txtTenKH.Text;
                dtFind = GetList();

                g.Redraw = false;
                g.DataSource = dtFind;
                g.SetFormatGrid("S07F_BK_TheVip.g");
                g.Redraw = true;
                if (dtFind.Rows.Count > 0)
                    g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Type 0 is the grid list, Type 1 the export.
        /// </summary>
        private DataTable GetList(int Type = 0)
        {
            return Db.ProcReturnTable("S07S_GetList_TheVip",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaThe", SqlDbType.NVarChar, strMaThe,
                "@TenKH", SqlDbType.NVarChar, strTenKH,
                "@lang", SqlDbType.NVarChar, lg,
                "@Type", SqlDbType.Int, Type);
        }
        #endregion

        #region gEvents
        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
        }
        #endregion

        #region Event Callback
        /// <summary>
        /// A deleted card leaves the list; a saved one reruns the last search.
        /// </summary>
        void aaTheVipReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                if (dtFind == null)
                    return;
                DataRow[] drs = dtFind.Select("MaThe = '" + (Code ?? "").Replace("'", "''") + "'");
                if (drs.Length == 0)
                    return;

                dtFind.Rows.Remove(drs[0]);
            }
            else if (isUpdate)
            {
                btnF6_Click(null, null);
            }
        }
        #endregion

        private void btnF5_Click(object sender, EventArgs e)
        {
            string maThe = CoreCols.GetString("MaThe", g);
            if (string.IsNullOrEmpty(maThe))
                return;

            if (Msg.ConfirmDelete(maThe) != DialogResult.Yes)
                return;

            // Cards are deleted outright, as on the card form.
            Db.ExecTran(db => db.ExecNonQuery("delete from S07T_TheVip where MaThe=@MaThe", "@MaThe", SqlDbType.NVarChar, maThe),
                ex => Msg.DeleteError(ex),
                () =>
                {
                    Msg.DeleteOk();
                    aaTheVipReload_aaReload(true, false, maThe);
                });
        }
    }
}
