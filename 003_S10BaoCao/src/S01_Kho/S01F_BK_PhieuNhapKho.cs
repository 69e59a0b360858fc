/*
 * Lists stock-receipt vouchers and manages them from a filtered grid. F6 reads the filter controls
 * into GetList, which runs a stored procedure and binds the result to grid g; F8 runs the same
 * query with Type 1 and exports it to xlsx. F2 or a double-click opens the selected voucher by its
 * ID1 in a detail form, and F3 opens that form empty. The detail form's aaReload event either
 * drops a deleted row from the grid or reruns the F6 query. F5 flags the voucher's header and item
 * rows as cancelled, then removes its row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using PrineVo.Views;
using S00_DanhMuc;
using Microsoft.VisualBasic;
namespace S01_Kho
{
    public partial class S01F_BK_PhieuNhapKho : AdalineFormBangKe
    {
        /// <summary>
        /// Snapshot of the filter values, overwritten on every GetList call.
        /// </summary>
        private DateTime dTuNgay;
        private DateTime dDenNgay;

        private string strMaNV;
        private string strMaPhieu;
        private string strMaKho;
        private string strNhomHang;
        private string strMaHang;

        /// <summary>
        /// Holds the one open detail form; ShowDetail disposes the previous one before creating the
        /// next, so aaReload is only handled from the current form.
        /// </summary>
        private S01F_PhieuNhapKho aaChungTuReload;
        /// <summary>
        /// With the default empty string the detail form is created without a voucher code (the F3
        /// path); otherwise maPhieu is the grid's ID1.
        /// </summary>
        private void ShowDetail(string maPhieu = "")
        {
            Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S01F_PhieuNhapKho(maPhieu);
            aaChungTuReload.aaReload += aaChungTuReload_aaReload;
            Forms.Show(aaChungTuReload);
        }

        /// <summary>
        /// Saves the grid layout under the same key that FormatGrid reads, so the saved column
        /// format is reapplied after the next F6 load.
        /// </summary>
        private void S01F_BK_PhieuNhapKho_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S01F_BK_PhieuNhapKho.g");
        }

        private void LoadData()
        {
            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();

            cboNhomHang.aaInsertRowNull = true;
            cboNhomHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhomHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }
        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            
        }
        public S01F_BK_PhieuNhapKho()
        {
            InitializeComponent();
        }
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void btnF8_Click(object sender, EventArgs e)
        {
            // Type 1 goes to the procedure for export, while the grid load uses the default 0; an
            // empty result skips the export.
            DataTable tblList = GetList(1);
            if (tblList.Rows.Count == 0) return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S01F_BK_PhieuNhapKho.xlsx", tblList, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 is the grid's header row, so this returns when no data row is selected or
                // the row has a blank ID1.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
                ShowDetail(g[g.Row, "ID1"].ToString());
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
            btnF8_Click(sender, e);
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw stays off while rebinding and formatting; the catch turns it back on so a
                // failed load does not leave the grid frozen.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                g.Redraw = true;
                Msg.CommonError(ex);
            }
        }
        /// <summary>
        /// Filter values come straight from the controls; the dates are sent through the pickers'
        /// SqlValue rather than the dTuNgay fields, and every parameter, Type included, is typed
        /// NVarChar.
        /// </summary>
        private DataTable GetList(int Type = 0)
        {
           
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;

            strMaNV = Convert.ToString(cboMaNV.aaValueCode);
            strMaPhieu = txtMaPhieu.Text;
            strMaKho = Convert.ToString(cboMaKho.aaValueCode);
            strNhomHang = Convert.ToString(cboNhomHang.aaValueCode);
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);

            DataTable tbl = Db.ProcReturnTable("S01S_GetList_PhieuNhapKho",
                    "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                    "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                    "@MaNV", SqlDbType.NVarChar, strMaNV,
                    "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
                    "@MaKho", SqlDbType.NVarChar, strMaKho,
                    "@NhomHang", SqlDbType.NVarChar, strNhomHang,
                    "@MaHang", SqlDbType.NVarChar, strMaHang,
                    "@lang", SqlDbType.NVarChar, lg,
                    "@Type", SqlDbType.NVarChar, Type);
            return tbl;
        }
        private void FormatGrid()
        {
            g.SetFormatGrid("S01F_BK_PhieuNhapKho.g", 3);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
                ShowDetail(g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            try
            {
                // isDelete wins over isUpdate. On delete only the first row with a matching ID1 is
                // removed; single quotes are doubled, so code A'1 gives the filter ID1 = 'A''1'.
                // No match returns quietly, and any exception is swallowed.
                if (isDelete)
                {
                    DataTable dt = g.Table;
                    DataRow[] rows = dt.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                    if (rows.Length == 0) return;
                    dt.Rows.Remove(rows[0]);
                }
                else if (isUpdate)
                {
                    btnF6_Click(null, null);
                }
            }
            catch { }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
         	string Code = g.GetValueString("ID1");
            if (string.IsNullOrEmpty(Code)) return;
			try
            {
                // The row is removed from the grid only after Delete returns; if it throws,
                // DeleteError reports it and the row stays.
                if (Msg.Question("Bạn có chác muốn xoá: " + Code + " ?") != DialogResult.Yes) return;
                Delete(g[g.Row, "ID1"].ToString());
                Msg.DeleteOk();
                aaChungTuReload_aaReload(true, false, g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }
        /// <summary>
        /// Soft delete: both header and item rows with LoaiNX=0 get Huy=1, and neither update
        /// touches rows with any other LoaiNX. Both updates run inside the single callback passed
        /// to Db.ExecTranError.
        /// </summary>
        private void Delete(string MaPhieu)
        {
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("Update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=0",
                               "@ID1", SqlDbType.NVarChar, MaPhieu);

                db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy=1 where ID1=@ID1 and LoaiNX=0",
                               "@ID1", SqlDbType.NVarChar, MaPhieu);
            });
        }

    }
}
