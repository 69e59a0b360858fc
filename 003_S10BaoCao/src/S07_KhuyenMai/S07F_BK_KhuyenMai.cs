/*
 * Lists promotions for a date range, optionally filtered by kind and code, and routes each row to
 * the form of its kind. F6 stores the filters in strLoaiKMai and strMaKM and binds the result to
 * the grid through dtFind. F8 calls the same procedure with Type 1 and those stored values. The
 * row's LoaiKMai drives both ShowDetail, which picks the form to open, and btnF5_Click, which
 * picks the line table to cancel; both accept only KMHoaDon, KMMaHang and KMTangHang.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using SydaraExport;
using TalriRoData;

namespace S07_KhuyenMai
{
    /// <summary>
    /// Purpose: Bảng kê khuyến mãi (S07T_KhuyenMai); F2 and double-click open the form of the
    /// promotion's kind, F3 adds one of the kind chosen in the filter, F5 cancels, F6 searches.
    /// </summary>
    public partial class S07F_BK_KhuyenMai : AdalineFormBangKe
    {
        #region Variable
        /// <summary>
        /// Filters from the last F6 search; null before the first one, and F8 uses them even if the
        /// controls have changed since.
        /// </summary>
        string strLoaiKMai;
        string strMaKM;
        /// <summary>
        /// Grid data from the last search; a cancel removes its row from here.
        /// </summary>
        DataTable dtFind;
        #endregion

        public S07F_BK_KhuyenMai()
        {
            InitializeComponent();
        }

        #region CallForm Events
        /// <summary>
        /// Opens the form of the given kind; an empty ID1 opens a new promotion.
        /// </summary>
        private void ShowDetail(string loaiKMai, string ID1 = "")
        {
            // Any kind outside these three cases opens nothing and shows no message.
            switch (loaiKMai)
            {
                case "KMHoaDon":
                    Forms.Show(new S07F_KhuyenMaiHoaDon(ID1));
                    break;
                case "KMMaHang":
                    Forms.Show(new S07F_KhuyenMaiMaHang(ID1));
                    break;
                case "KMTangHang":
                    Forms.Show(new S07F_KhuyenMaiHangTangHang(ID1));
                    break;
            }
        }

        private void S07F_BK_KhuyenMai_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S07F_BK_KhuyenMai.g");
        }

        private void S07F_BK_KhuyenMai_Load(object sender, EventArgs e)
        {
            try
            {
                dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                dtpDenNgay.Value = DateTime.Now;
                cboLoaiKMai.aaInsertRowNull = true;
                // Kinds come from S07S_GetCodeName_LoaiKMai in the current language; the blank row
                // leaves the kind filter unset.
                cboLoaiKMai.aaDataSource = Db.ProcReturnTable("S07S_GetCodeName_LoaiKMai", "@lang", SqlDbType.NVarChar, lg);
                UISetting.SetControl(this);
                // Grand total row keyed on ID2; the grid stays empty until F6 is pressed.
                g.GrandTotal("ID2");
            }
            catch (Exception ex)
            {
                // Load errors are only logged, so the form still opens with whatever was set
                // before the failure.
                Msg.LogError(ex);
            }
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
            // GetList(1) returns a new table that is not kept; an empty one skips the export.
            DataTable dt = GetList(1);
            if (dt.Rows.Count == 0)
                return;

            XlsxExporter.DoExportBaoCao("S07F_BK_KhuyenMai.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a selected data row with an ID1; that row's LoaiKMai then chooses the
                // form.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;

                ShowDetail(Convert.ToString(g[g.Row, "LoaiKMai"]), Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // With no kind chosen in the filter, a new promotion is a bill promotion.
            string loai = Convert.ToString(cboLoaiKMai.aaValueCode);
            // For example, a filter set to KMMaHang opens a blank S07F_KhuyenMaiMaHang.
            ShowDetail(string.IsNullOrEmpty(loai) ? "KMHoaDon" : loai);
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                strLoaiKMai = Convert.ToString(cboLoaiKMai.aaValueCode);
                strMaKM = txtMaKM.Text;
                dtFind = GetList();

                // Redraw is off while binding and applying the saved layout; editing starts on
                // cell (1,1) only when rows exist.
                g.Redraw = false;
                g.DataSource = dtFind;
                g.SetFormatGrid("S07F_BK_KhuyenMai.g");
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
            // @Type carries 0 or 1; kind and code come from the stored fields, while the dates are
            // read live from the pickers.
            return Db.ProcReturnTable("S07S_GetList_KhuyenMai",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@LoaiKMai", SqlDbType.NVarChar, strLoaiKMai,
                "@MaKM", SqlDbType.NVarChar, strMaKM,
                "@lang", SqlDbType.NVarChar, lg,
                "@Type", SqlDbType.Int, Type);
        }
        #endregion

        #region gEvents
        private void g_DoubleClick(object sender, EventArgs e)
        {
            btnF2_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Cancelling sets Huy = 1 on the header and the lines of the promotion's kind, as its form
        /// does; the row then leaves the list.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            string id = g.GetValueString("ID1");
            if (string.IsNullOrEmpty(id))
                return;

            string bangCT;
            // Maps the kind to its line table; an unknown kind returns before the confirmation is
            // shown.
            switch (g.GetValueString("LoaiKMai"))
            {
                case "KMHoaDon":
                    bangCT = "S07T_KhuyenMai_HoaDon";
                    break;
                case "KMMaHang":
                    bangCT = "S07T_KhuyenMai_MaHang";
                    break;
                case "KMTangHang":
                    bangCT = "S07T_KhuyenMai_TangHang";
                    break;
                default:
                    return;
            }

            if (Msg.ConfirmDelete(g.GetValueString("ID2")) != DialogResult.Yes)
                return;

            // Both updates run in one transaction, the line table first and then the
            // S07T_KhuyenMai header; bangCT holds only one of the three names set in the switch.
            Db.ExecTran(delegate(DbExecutor db)
            {
                db.ExecNonQuery("Update " + bangCT + " set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
                db.ExecNonQuery("Update S07T_KhuyenMai set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
            }, ex => Msg.DeleteError(ex), () =>
            {
                Msg.DeleteOk();
                // Removes the cancelled row from dtFind by ID1 with quotes doubled, and does
                // nothing if the row is already gone.
                DataRow[] drs = dtFind.Select("ID1 = '" + id.Replace("'", "''") + "'");
                if (drs.Length > 0)
                    dtFind.Rows.Remove(drs[0]);
            });
        }
    }
}
