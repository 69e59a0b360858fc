/*
 * Lists cash payment vouchers in grid g and exports them to Excel. Load fills the filter lists,
 * and strHT from the constructor picks between the bank and cash variants. F6 copies the filter
 * controls into fields that GetList passes to the stored procedure, then binds the result to the
 * grid. F8 calls the same procedure with Loai 1 for Excel. F2, a double-click or F3 open an
 * S05F_PhieuChiTien detail form, whose aaReload callback edits or refreshes the list, and F5 flags
 * the selected voucher as cancelled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using SydaraExport;

namespace S05T_ThuChiTien
{
    /// <summary>  
    /// Purpose: Danh sách phiếu chi
    /// </summary> 
    public partial class S05F_BK_PhieuChiTien : AdalineFormBangKe
    {
        #region Variable
        string strHT;//Hình thức thanh toán
        DateTime dTuNgay;
        DateTime dDenNgay;
        string strLoaiPhieu;
        string strMaPhieu;
        string strHinhThuc;
        string strMaNV;
        string strMaKH;
        /// <summary>
        /// dtFind feeds the grid and is changed in place by the reload callback; dtExcel holds only
        /// the last export result.
        /// </summary>
        DataTable dtFind;
        DataTable dtExcel;
        /// <summary>
        /// This list keeps one detail form at a time; ShowDetail replaces it.
        /// </summary>
        S05F_PhieuChiTien aaChungTuReload;

        #endregion
        #region CallForm Events

        private void ShowDetail(string maPhieu = "")
        {
            // The previous detail form is disposed before a new one is built, so only the newest
            // form's aaReload handler reaches this list.
            Forms.Dispose(aaChungTuReload);

            aaChungTuReload = new S05F_PhieuChiTien(maPhieu, strHT, null);
            aaChungTuReload.aaReload += aaChungTuReload_aaReload;

            Forms.Show(aaChungTuReload);
        }

        private void S05F_BK_PhieuChiTien_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Saves under the same key that FormatGrid loads, so the layout is restored on the
            // next bind.
            g.SaveFormatGrid("S05F_BK_PhieuChiTien.g");
        }

        private void S05F_BK_PhieuChiTien_Load(object sender, EventArgs e)
        {
            LoadData();

            UISetting.SetControl(this);
            // "Equals" here and "CompareTo" in LoadData give the same test; both need strHT to be
            // set already, which the constructor does before Load runs.
            if ("NH".Equals(strHT))
                cboHinhThuc.aaLabel = "Ngân hàng";
            else
                cboHinhThuc.aaLabel = "Tiền mặt";
            g.GrandTotal("ID2");
            g.GrantTotalSumOn("TongThanhToan", "TienThue", "TongTien");
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Constructor to call the initialization procedure
        /// </summary>
        public S05F_BK_PhieuChiTien(string HinhThuc = "TM")
        {
            InitializeComponent();
            // Assigned after InitializeComponent and before Load, which reads it to choose labels
            // and lists.
            strHT = HinhThuc;
        }

        #endregion


        #region Private Methods

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // A key acts only when its button is enabled and visible, so keyboard and mouse allow
            // the same actions; F5 has no key here.
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
                btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }

        /// <summary>
        /// Xuất Excel
        /// </summary>            
        private void btnF8_Click(object sender, EventArgs e)
        {
            // The text filters come from the fields last set by F6, while both dates are read from
            // the pickers at call time.
            GetList(1);
            string fileName = "S05F_BK_PhieuChiTien.xlsx";

            // Nothing is exported when the result has no rows.
            if (dtExcel.Rows.Count == 0)
                return;

            XlsxExporter.DoExportBaoCao(fileName, dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 is the header, so only rows 1 and up are vouchers; a row with an empty ID1
                // opens nothing.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;

                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void btnF9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Đổ dữ liệu vào lưới
        /// </summary>
        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off while binding and formatting, and FormatGrid runs after
                // DataSource because the columns exist only once the table is bound.
                g.Redraw = false;
                g.DataSource = dtFind;
                FormatGrid();
                g.Redraw = true;
                // Row 1 is the first data row, so editing starts only when at least one row came
                // back.
                if (dtFind.Rows.Count > 0)
                    g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// Refresh dữ liệu lưới       
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // These fields are the filter values that GetList sends; the grid is refreshed
                // only when F6 copies them.
                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                strLoaiPhieu = Convert.ToString(cboLoaiPhieu.aaValueCode);
                strMaPhieu = txtMaPhieu.Text;
                strHinhThuc = Convert.ToString(cboHinhThuc.aaValueCode);
                strMaNV = Convert.ToString(cboMaNV.aaValueCode);
                strMaKH = Convert.ToString(cboMaKH.aaValueCode);

                GetList();
                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        private void LoadData()
        {

            // The default range runs from the first of the current month to now, e.g. on the 19th
            // it covers the 1st to the 19th.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;

            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();         
         
            cboLoaiPhieu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuChi();
            cboHinhThuc.aaDataSource = ("NH".CompareTo(strHT) == 0) ? S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_NH() : S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_TM();
        }

        /// <summary>
        /// Lấy datasource
        /// </summary>
        private void GetList(int Loai = 0)
        {
            // Loai goes to the procedure as @Loai and also picks the target table: 0 fills dtFind,
            // 1 fills dtExcel, and any other value drops the result.
            DataTable dtReturn = Db.ProcReturnTable("S05S_GetList_PhieuChiTien",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@LoaiPhieu", SqlDbType.NVarChar, strLoaiPhieu,
                "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
                "@HinhThuc", SqlDbType.NVarChar, strHinhThuc,
                "@MaNV", SqlDbType.NVarChar, strMaNV,
                "@MaKH", SqlDbType.NVarChar, strMaKH,
                "@LoaiHT", SqlDbType.NVarChar, strHT,
                "@lang", SqlDbType.NVarChar, lg,
                "@Loai", SqlDbType.NVarChar, Loai);
           

            if (Loai == 0)
            {
                dtFind = dtReturn;
            }
            else if (Loai == 1)
            {
                dtExcel = dtReturn;
            }
        }

        /// <summary>
        /// Format Grid
        /// </summary>
        private void FormatGrid()
        {
            g.SetFormatGrid("S05F_BK_PhieuChiTien.g");
        }

        #endregion

        #region gEvents
        /// <summary>
        /// Double click on Row to open detail
        /// </summary>
        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;

                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        #endregion

        #region Event Callback
        private void txtMaPhieu_aaTextChanged(object sender, EventArgs e)
        {

        }

        void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                if (dtFind == null) return;
                // Deletion is applied to the loaded table without a new query; nothing happens if
                // no list is loaded or no row has that ID1.
                var node = dtFind.Select("ID1 = '" + Code + "'");
                if (node.Length == 0)
                    return;

                dtFind.Rows.Remove(node[0]);
            }
            else if (isUpdate)
            {
                // An update causes a full reload that reads the filter controls again, so unsaved
                // filter edits take effect.
                btnF6_Click(null, null);
            }
        }
        #endregion
        /// <summary>
        /// Set by Delete's error callback so btnF5_Click can tell whether to report success.
        /// </summary>
        bool blnDeleteError;
        private void Delete(string id)
        {
            blnDeleteError = false;
            // Rows are only flagged Huy=1, not removed, and only rows with ThuChi='Chi' in the
            // four tables are touched; a failure runs the second lambda, which sets the flag and
            // shows the error.
            PrineVo.Db.ExecTranError(db =>
            {
                db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=@ID1 and ThuChi='Chi'",
                    "@ID1", System.Data.SqlDbType.NVarChar, id);
                db.ExecNonQuery("Update S05T_ThuChiTien_CN set Huy=1 where ID1=@ID1 and ThuChi='Chi'",
                    "@ID1", System.Data.SqlDbType.NVarChar, id);
                db.ExecNonQuery("Update S05T_ThuChiTien_KH set Huy=1 where ID1=@ID1 and ThuChi='Chi'",
                    "@ID1", System.Data.SqlDbType.NVarChar, id);
                db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=@ID1 and ThuChi='Chi'",
                    "@ID1", System.Data.SqlDbType.NVarChar, id);
            }, ex => { blnDeleteError = true; Msg.DeleteError(ex); });
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // ID1 of the current grid row; an empty value means no voucher is selected, so the
            // method returns before asking.
            string id = g.GetValueString("ID1");

            if (String.IsNullOrEmpty(id))
                return;

            try
            {
                if (Msg.ConfirmDelete(id) != DialogResult.Yes)
                    return;

                Delete(id);
                // Success is shown only when the error callback was not reached; the grid is left
                // as it was.
                if (!blnDeleteError)
                    Msg.DeleteOk();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }
    }
}
