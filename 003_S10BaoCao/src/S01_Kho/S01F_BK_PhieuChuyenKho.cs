/*
 * Lists transfer slips in a grid and opens, exports or cancels them. GetList copies the date range
 * and filter controls into fields and passes them to the S01S_GetList_PhieuChuyenKho procedure. F6
 * binds the result to the grid, and F8 requests the export variant. F2 or a double-click opens the
 * selected slip's detail form, and F3 opens one with an empty code. That form's reload event
 * either removes a row from the grid or runs F6 again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using PrineVo;
using PrineVo.Views;
using TalriRo;
using SydaraExport;

namespace S01_Kho
{
    public partial class S01F_BK_PhieuChuyenKho : AdalineFormBangKe
    {
        DateTime dTuNgay;
        DateTime dDenNgay;
        string strMaNV;
        string strMaPhieu;
        string strKhoNhap;
        string strKhoXuat;
        string strNhomHang;
        string strMaHang;
        /// <summary>
        /// Holds the one detail form this list tracks; ShowDetail replaces it on each open, so only
        /// the latest form's reload event is wired here.
        /// </summary>
        S01F_PhieuChuyenKho aaChungTuReload;

        #region AdalineUI Event Handle

        
        private void S01F_BK_PhieuChuyenKho_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // The key must match the one in FormatGrid so a saved layout is reapplied on the next
            // load.
            g.SaveFormatGrid("S01F_BK_PhieuChuyenKho.g");
        }

        #endregion


        void LoadData()
        {
            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            cboKhoNhap.aaInsertRowNull = true;
            cboKhoNhap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
            cboKhoXuat.aaInsertRowNull = true;
            cboKhoXuat.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();
            cboNhomHang.aaInsertRowNull = true;
            cboNhomHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhomHang();
            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }


        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
        }

        public S01F_BK_PhieuChuyenKho()
        {
            InitializeComponent();
        }

        #region Init Event




        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion


        #region Event Form

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Type 1 goes to the procedure as @Type, unlike the grid's default 0; an empty result
            // skips the export.
            DataTable dt = GetList(1);
            if (dt.Rows.Count == 0)
                return;
            XlsxExporter.DoExportBaoCao("S01F_BK_PhieuChuyenKho.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 or below means no data row is selected, and rows without an ID1 are
                // ignored.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;
                ShowDetail(g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            { Msg.LogError(ex); }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail("");
        }
        void ShowDetail(string maPhieu = "")
        {
            // The previous detail form is disposed before the new one is created, so reopening
            // never leaves an older instance tracked.
            Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S01F_PhieuChuyenKho(maPhieu);
            aaChungTuReload.aaReload += new ReloadEventHandler(aaChungTuReload_aaReload);
            Forms.Show(aaChungTuReload);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {

        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw stays off while binding and formatting; the catch turns it back on so a
                // failed query doesn't leave the grid frozen.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            { g.Redraw = true; Msg.CommonError(ex); }
        }

        DataTable GetList(int Type = 0)
        {
            // Each call overwrites these fields, so they always hold the filters of the most
            // recent query.
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNV.aaValueCode);
            strMaPhieu = txtMaPhieu.Text;
            strKhoNhap = Convert.ToString(cboKhoNhap.aaValueCode);
            strKhoXuat = Convert.ToString(cboKhoXuat.aaValueCode);
            strNhomHang = Convert.ToString(cboNhomHang.aaValueCode);
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);

            // Dates are sent as NVarChar after DateUtils.SqlValue, and an empty combo code goes
            // through as an empty string from Convert.ToString.
            return Db.ProcReturnTable("S01S_GetList_PhieuChuyenKho",
            "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(dTuNgay),
           "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(dDenNgay),
            "@MaNV", SqlDbType.NVarChar, strMaNV,
            "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
            "@KhoNhap", SqlDbType.NVarChar, strKhoNhap,
            "@KhoXuat", SqlDbType.NVarChar, strKhoXuat,
           "@NhomHang", SqlDbType.NVarChar, strNhomHang,
            "@MaHang", SqlDbType.NVarChar, strMaHang,
            "@lang", SqlDbType.NVarChar, lg,
            "@Type", SqlDbType.NVarChar, Type
            );
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S01F_BK_PhieuChuyenKho.g", 0);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;
                ShowDetail(g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            { Msg.LogError(ex); }
        }


        /// <summary>
        /// isDelete takes priority over isUpdate. A delete removes only the first grid row whose
        /// ID1 matches, without requerying; quotes are doubled so a code like A'B becomes 'A''B' in
        /// the filter, and a null code matches an empty ID1. Errors here are silently ignored.
        /// </summary>
        void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            try
            {
                if (isDelete)
                {
                    DataTable dtMaster = g.Table;
                    DataRow[] rs = dtMaster.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                    if (rs.Length == 0)
                        return;
                    dtMaster.Rows.Remove(rs[0]);
                }
                else
                    if (isUpdate)
                        btnF6_Click(null, null);
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region Delete

        void Delete(string MaPhieu)
        {
            // Both updates go to Db.ExecTranError in one lambda; they set Huy=1 on the header and
            // item rows with LoaiNX=2 rather than deleting them.
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=2", "@ID1", SqlDbType.NVarChar, MaPhieu);
                db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy = 1 where ID1=@ID1 and LoaiNX=2", "@ID1", SqlDbType.NVarChar, MaPhieu);
            }, null);
        }
        private void btnF5_Click(object sender, EventArgs e)
        {
            // An empty ID1 on the current row exits before the confirmation prompt.
            string code = g.GetValueString("ID1", "");
            if (string.IsNullOrEmpty(code)) return;
            try
            {
                if (Msg.Question("Bạn có chác muốn xoá: " + code + " ?", "") != DialogResult.Yes)
                    return;

                Delete(g[g.Row, "ID1"].ToString());
                Msg.DeleteOk();
                // The grid is updated locally through the delete branch of the reload handler
                // instead of running a new query.
                aaChungTuReload_aaReload(true, false, g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        #endregion



    }
}
