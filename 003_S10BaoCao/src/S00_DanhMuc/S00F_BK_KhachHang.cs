/*
 * Lists business partners in a filterable grid and lets the user open, add, delete, export or
 * import them. On Load, LoadData fixes the partner-type checkboxes from the constructor argument,
 * then btnF6_Click fetches rows through GetList, which calls the stored procedure with the current
 * filter values. Detail editing happens in a separate S00F_KhachHang window that reports back
 * through aaHangHoaReload_aaReload: a delete removes the row locally, while an update triggers a
 * full reload. Deletions started from this form follow the same local-removal path.
 */
using Views = PrineVo.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PrineVo;
using PrineVo.DataHelper;
using TalriRo;
using SydaraExport;

namespace S00_DanhMuc
{
    public partial class S00F_BK_KhachHang : AdalineFormBangKe
    {
        /// <summary>
        /// Snapshot of the filters sent by the most recent GetList call; GetList overwrites them on
        /// every call.
        /// </summary>
        string strMaKH = "", strTenKH = "", strNhomKh = "";
        DateTime dTuNgay, dDenNgay;
        int iLoaiKH;
        bool bSuDung;
        string sLoaiDoiTac;
        /// <summary>
        /// The partner type defaults to "KH". It decides which type checkboxes are ticked and is
        /// passed to every detail window opened from here.
        /// </summary>
        public S00F_BK_KhachHang(string LoaiDoiTac = "KH")
        {
            FilterByYear = true;
            InitializeComponent();
            sLoaiDoiTac = LoaiDoiTac;
        }

        #region | Form |
        private void S00F_BK_KhachHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S00F_BK_KhachHang.g");
        }
        /// <summary>
        /// The three type checkboxes are set from sLoaiDoiTac and then disabled, so the user cannot
        /// change the type filter that GetList sends.
        /// </summary>
        private void LoadData()
        {
            dtpDenNgay.Value = DateTime.Now;
            cboNhomKH.aaInsertRowNull = true;
            cboNhomKH.aaDataSource = BillDanhMuc.GetCodeName_NhomKH();

            chkKH.Checked = CoreCols.Is("KH", sLoaiDoiTac);
            chkNCC.Checked = CoreCols.Is("NCC", sLoaiDoiTac);
            chkNV.Checked = CoreCols.Is("NV", sLoaiDoiTac);

            chkKH.Enabled = false;
            chkNCC.Enabled = false;
            chkNV.Enabled = false;
        }

        /// <summary>
        /// LoadData must run before btnF6_Click, because GetList reads the checkboxes and the group
        /// combo that LoadData prepares. Grouping is configured before the first data load.
        /// </summary>
        private void S00F_BK_KhachHang_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);

            g.Options.GroupOns("MaKH", "NhomKH");
            g.Options.HideColumns("NhomKH");
            btnF6_Click(sender, e);
            pnlFilter.Toggle();
        }

        /// <summary>
        /// Each shortcut works only while its button is enabled and visible, so a hidden button
        /// cannot be triggered by its key. Handlers are called with null sender and args.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible) btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible) btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F7 && btnF7.Enabled && btnF7.Visible) btnF7_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
        }
        #endregion

        #region | Functions |
        private void btnF7_Click(object sender, EventArgs e)
        {
            var show = new Bill_Modules.Bill_DanhMuc.S02F_ImportData();
            show.Show();
        }

        /// <summary>
        /// Type 1 requests the export variant of the list. A null or empty result exports nothing.
        /// The company table's MST column is renamed to CompanyMST before ExportCompany receives
        /// it.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            DataTable dt = GetList(1);
            if (dt == null || dt.Rows.Count == 0) return;
            
            XlsxExporter xl = new XlsxExporter("DanhMucBanHang.xlsx", 2);
            DataTable dtCom = DbFuncs.GetCompanyInfo();
            dtCom.Columns["MST"].ColumnName = "CompanyMST";
            xl.ExportCompany(dtCom);
            xl.ExportItems(dt );
            xl.Save();
        }

        /// <summary>
        /// Uses the MaKH of the grid's current row and does nothing when it is empty.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            string lngMaBG = CoreCols.GetString("MaKH", g);
            if (string.IsNullOrEmpty(lngMaBG)) 
                return;
            
            ShowDetail(lngMaBG);
        }

        S00F_KhachHang aaReload;
        /// <summary>
        /// An empty code opens the detail form for a new partner. Any previous detail window is
        /// disposed first, so only one stays open and subscribed to the reload event.
        /// </summary>
        private void ShowDetail(string maKhachHang = "" )
        {
            Views.Forms.Dispose(aaReload);
            aaReload = new S00F_KhachHang(maKhachHang, sLoaiDoiTac);
            aaReload.aaReloadMaster += new S00F_KhachHang.aaReloadMasterEventHandler(aaHangHoaReload_aaReload);
            aaReload.Owner = this;
            Views.Forms.Show(aaReload);
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        /// <summary>
        /// After rebinding, chkSuDung is forced to Checked and the filter is reapplied explicitly,
        /// because CheckStateChanged does not fire when the state is already Checked. Errors are
        /// logged and not rethrown.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                g.Redraw = false;
                g.DataSource = GetList();
                g.SetFormatGrid("S00F_BK_KhachHang.g");
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
                chkSuDung.CheckState = CheckState.Checked;
                chkSuDung_CheckStateChanged(null, null);
            }
            catch (Exception ex) { Views.Msg.LogError(ex); }
        }

        /// <summary>
        /// Type 0 fills the grid and 1 feeds the export. Both dates are sent as NVarChar from the
        /// pickers' SqlValue.
        /// </summary>
        private DataTable GetList(int Type = 0)
        {
            int iTemp = LoaiKhachHang.ToNumber(chkNV.Checked, chkNCC.Checked, chkKH.Checked);
            strMaKH = txtMaKH.Text;
            strTenKH = txtTenKH.Text;
            strNhomKh = Convert.ToString(cboNhomKH.aaValueCode);

            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            iLoaiKH = iTemp;
            bSuDung = chkSuDung.Checked;

            DataTable dt = Db.ProcReturnTable("S00S_GetList_KhachHang",
                 "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                 "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                 "@MaKH", SqlDbType.NVarChar, strMaKH,
                 "@TenKH", SqlDbType.NVarChar, strTenKH,
                 "@NhomKH", SqlDbType.NVarChar, strNhomKh,
                 "@LoaiKH", SqlDbType.Int, iLoaiKH,
                 "@SuDung", SqlDbType.Bit, bSuDung,
                 "@lang", SqlDbType.NVarChar, lg,
                 "@Type", SqlDbType.Int, Type
            );
            return dt;
        }
        #endregion

        #region | Private functions |
        /// <summary>
        /// A double-click acts like F2 only while that button is enabled and visible.
        /// </summary>
        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (btnF2.Enabled && btnF2.Visible)
            {
                btnF2.PerformClick();
            }
        }

        private void txtMaBG_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Apostrophes are doubled for the Select filter, so a code of O'N becomes MaKH = 'O''N'.
        /// Only the first matching row is removed. If neither flag is set, nothing happens.
        /// </summary>
        void aaHangHoaReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                DataTable dt = g.Table;
                DataRow[] drs = dt.Select("MaKH = '" + (Code ?? "").Replace("'", "''") + "'");
                if (drs.Length == 0) return;
                dt.Rows.Remove(drs[0]);
                return;
            }
            if (!isUpdate) return;
            btnF6_Click(null, null);
        }

        /// <summary>
        /// The user must confirm with Yes before deletion. A successful delete removes the row
        /// locally instead of reloading the whole list.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                string lngMaBG = CoreCols.GetString("MaKH", g);
                if (Views.Msg.Question("Bạn có chắc muốn xoá: " + lngMaBG + "?") != System.Windows.Forms.DialogResult.Yes) return;

                BillDanhMuc.KhachHangDelete(lngMaBG);
                Views.Msg.DeleteOk();
                aaHangHoaReload_aaReload(true, false, lngMaBG);
            }
            catch (Exception ex)
            {
                Views.Msg.DeleteError(ex);
            }
        }

        /// <summary>
        /// Filters the grid's SuDung column by the three-state checkbox.
        /// </summary>
        private void chkSuDung_CheckStateChanged(object sender, EventArgs e)
        {
            DataUtil.FilterSuDung(g, chkSuDung.CheckState, "SuDung");
        }
        #endregion
    }
}
