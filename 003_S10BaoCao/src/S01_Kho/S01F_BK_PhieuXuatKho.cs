/*
 * A list screen for stock slips: the filter controls (date range, staff, slip code, warehouse,
 * item group, item) feed one stored procedure, whose table either fills the grid or is exported to
 * an xlsx file. Opening a row (F2 or double-click) or pressing F3 for a blank slip creates an
 * S01F_PhieuXuatKho detail form. That form's aaReload event comes back here: a reported delete
 * drops the matching grid row locally, and a reported update re-runs the search. Deleting marks
 * the slip's header and item rows with Huy=1 inside one transaction. The combo lists are filled
 * once, from the Load handler.
 */
using PrineVo.Views;
using Views = PrineVo.Views;
using TalriRoData;
using PrineVo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SydaraExport;
using System.Data;
using MetroFramework.Forms;
using MetroFramework.Drawing;
using Microsoft.VisualBasic;
using MetroFramework.Controls;
namespace S01_Kho
{
    public partial class S01F_BK_PhieuXuatKho : AdalineFormBangKe

    {
        /// <summary>
        /// GetList overwrites these filter values on each call.
        /// </summary>
        private DateTime dTuNgay;
        private DateTime dDenNgay;
        private string strMaNV;
        private string strMaPhieu;
        private string strMaKho;
        private string strNhomHang;
        private string strMaHang;
        /// <summary>
        /// The one detail form this screen holds. ShowDetail disposes the previous form before
        /// creating the next, so at most one form is held and wired to aaReload.
        /// </summary>
        private S01F_PhieuXuatKho aaChungTuReload;


        public S01F_BK_PhieuXuatKho()
        {
            InitializeComponent();
            
           

        }

        /// <summary>
        /// An empty maPhieu is passed straight to the detail form's constructor; F3 uses it to open
        /// a blank slip.
        /// </summary>
        void ShowDetail(string maPhieu = "")
        {
            Views.Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S01F_PhieuXuatKho(maPhieu);
            aaChungTuReload.aaReload += aaChungTuReload_aaReload;
            Views.Forms.Show(aaChungTuReload);
        }

        private void S01F_BK_PhieuXuatKho_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // This key matches the one FormatGrid passes to SetFormatGrid, so the saved layout is
            // applied on the next search.
            g.SaveFormatGrid("S01F_BK_PhieuXuatKho.g");
        }

        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
           
        }
        /// <summary>
        /// Each shortcut runs only when its button is both enabled and visible. The designer hides
        /// btnF9, so F9 does nothing.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                if (btnF2.Enabled && btnF2.Visible)
                    btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3)
                if (btnF3.Enabled && btnF3.Visible)
                    btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6)
                if (btnF6.Enabled && btnF6.Visible)
                    btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8)
                if (btnF8.Enabled && btnF8.Visible)
                    btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9)
                if (btnF9.Enabled && btnF9.Visible)
                    btnF9_Click(null, null);

        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Passes Type 1 as @Type, where the grid search uses the default 0. An empty result
            // returns before any file is written.
            DataTable dt = GetList(1);
            if (dt.Rows.Count == 0)
                return;
            XlsxExporter.DoExportBaoCao("S01F_BK_PhieuXuatKho.xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 is the grid's header row, so g.Row <= 0 means no data row is selected. A
                // null or empty ID1 also stops here.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                    return;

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

        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw is turned off while the data source is swapped and formatted. The catch
                // turns it back on, so the grid does not stay frozen after an error.
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid();
            }
            catch (Exception ex)
            {
                g.Redraw = true;
                Msg.CommonError(ex);
            }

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
        private DataTable GetList(int Type = 0)
        {
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNV.aaValueCode);
            strMaPhieu = (txtMaPhieu.Text);
            strMaKho = Convert.ToString(cboMaKho.aaValueCode);
            strNhomHang = Convert.ToString(cboNhomHang.aaValueCode);
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);
            // Every parameter, the dates included, is sent as NVarChar. The dates come from the
            // pickers' SqlValue, not from the DateTime fields set just above.
            DataTable dt = Db.ProcReturnTable("S01S_GetList_PhieuXuatKho", "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue
            , "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue
            , "@MaNV", SqlDbType.NVarChar, strMaNV
            , "@MaPhieu", SqlDbType.NVarChar, strMaPhieu
            , "@MaKho", SqlDbType.NVarChar, strMaKho
            , "@NhomHang", SqlDbType.NVarChar, strNhomHang
            , "@MaHang", SqlDbType.NVarChar, strMaHang
             ,"@lang", SqlDbType.NVarChar, lg
             , "@Type", SqlDbType.NVarChar, Type);
                return dt;

        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S01F_BK_PhieuXuatKho.g", 3);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "")
                return;

            ShowDetail(g[g.Row, "ID1"].ToString());
        }

        private void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                DataTable data = g.Table;
                if (data == null) return;
                // Single quotes in the code are doubled so the filter expression stays valid; for
                // example, A'B becomes 'A''B'. Only the first matching row is removed.
                DataRow[] rows = data.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                if (rows.Length == 0)
                    return;
                data.Rows.Remove(rows[0]);
            }
            else
            {
                // A reload that is neither a delete nor an update leaves the grid as it is.
                if (!isUpdate)
                    return;
                btnF6_Click(null, null);
            }
        
    
        }


        private void btnF5_Click(object sender, EventArgs e)
        {
            string a = g.GetValueString("ID1", "");
            if (string.IsNullOrEmpty(a))
                return;
            try
            {
                if (Msg.Question("Bạn có chác muốn xoá: " + a + " ?", "") != DialogResult.Yes)
                    return;
                Delete(g[g.Row, "ID1"].ToString());
                Views.Msg.DeleteOk();
                // Removes the row through the same path as a delete reported by the detail form.
                // The code is read from the current row again after the database update.
                aaChungTuReload_aaReload(true, false, g[g.Row, "ID1"].ToString());
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }

        }

        private void Delete(string MaPhieu)
        {
            Db.ExecTranError(db => 
        {
            // Header and item statements run together in one ExecTranError call, and both are
            // limited to LoaiNX=1. Rows are flagged with Huy=1 rather than deleted.
            db.ExecNonQuery("update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=1", "@ID1", SqlDbType.NVarChar, MaPhieu);
            db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy=1 where ID1=@ID1 and LoaiNX=1","@ID1", SqlDbType.NVarChar, MaPhieu);
        });
        }
    }
}
